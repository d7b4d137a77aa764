namespace ws.rosminzdrav.nsi
{
    using VCLib.Common;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:service", ConfigurationName="SOAPServPortType")]
    public interface SOAPServPortType
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getServerTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getServerTimeReturn")]
        getServerTimeResponse getServerTime(getServerTimeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getRefbookList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getRefbookListReturn")]
        getRefbookListResponse getRefbookList(getRefbookListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getVersionList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getVersionListReturn")]
        getVersionListResponse getVersionList(getVersionListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getRefbook", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getRefbookReturn")]
        getRefbookResponse getRefbook(getRefbookRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getRefbookParts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getRefbookPartsReturn")]
        getRefbookPartsResponse getRefbookParts(getRefbookPartsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getRefbookPartial", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getRefbookPartialReturn")]
        getRefbookPartialResponse getRefbookPartial(getRefbookPartialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getRefbookUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getRefbookUpdateReturn")]
        getRefbookUpdateResponse getRefbookUpdate(getRefbookUpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getRefbookStructure", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getRefbookStructureReturn")]
        getRefbookStructureResponse getRefbookStructure(getRefbookStructureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:getRecordHistory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [return: System.ServiceModel.MessageParameterAttribute(Name="getRecordHistoryReturn")]
        getRecordHistoryResponse getRecordHistory(getRecordHistoryRequest request);
    }
}
