namespace ws.rosminzdrav.nsi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:service")]
    public partial class Map {
        
        private Map[] childrenField;
        
        private string keyField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Map[] children {
            get {
                return this.childrenField;
            }
            set {
                this.childrenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbook", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string userKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string refbookCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string version;
        
        public getRefbookRequest() {
        }
        
        public getRefbookRequest(string userKey, string refbookCode, string version) {
            this.userKey = userKey;
            this.refbookCode = refbookCode;
            this.version = version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookParts", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookPartsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string userKey3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string refbookCode2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string version2;
        
        public getRefbookPartsRequest() {
        }
        
        public getRefbookPartsRequest(string userKey3, string refbookCode2, string version2) {
            this.userKey3 = userKey3;
            this.refbookCode2 = refbookCode2;
            this.version2 = version2;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookPartial", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookPartialRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string userKey2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string refbookCode1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string version1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string partNumber;
        
        public getRefbookPartialRequest() {
        }
        
        public getRefbookPartialRequest(string userKey2, string refbookCode1, string version1, string partNumber) {
            this.userKey2 = userKey2;
            this.refbookCode1 = refbookCode1;
            this.version1 = version1;
            this.partNumber = partNumber;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookUpdate", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string userKey4;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string refbookCode3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string userVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string newVersion;
        
        public getRefbookUpdateRequest() {
        }
        
        public getRefbookUpdateRequest(string userKey4, string refbookCode3, string userVersion, string newVersion) {
            this.userKey4 = userKey4;
            this.refbookCode3 = refbookCode3;
            this.userVersion = userVersion;
            this.newVersion = newVersion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRecordHistory", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRecordHistoryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string userKey6;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string refbookCode5;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string rowIdent;
        
        public getRecordHistoryRequest() {
        }
        
        public getRecordHistoryRequest(string userKey6, string refbookCode5, string rowIdent) {
            this.userKey6 = userKey6;
            this.refbookCode5 = refbookCode5;
            this.rowIdent = rowIdent;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SOAPServPortTypeClient : System.ServiceModel.ClientBase<SOAPServPortType>, SOAPServPortType {
        
        public SOAPServPortTypeClient() {
        }
        
        public SOAPServPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SOAPServPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SOAPServPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SOAPServPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getServerTimeResponse SOAPServPortType.getServerTime(getServerTimeRequest request) {
            return base.Channel.getServerTime(request);
        }
        
        public string getServerTime() {
            getServerTimeRequest inValue = new getServerTimeRequest();
            getServerTimeResponse retVal = ((SOAPServPortType)(this)).getServerTime(inValue);
            return retVal.getServerTimeReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRefbookListResponse SOAPServPortType.getRefbookList(getRefbookListRequest request) {
            return base.Channel.getRefbookList(request);
        }
        
        public Map[] getRefbookList(string userKey1) {
            getRefbookListRequest inValue = new getRefbookListRequest();
            inValue.userKey1 = userKey1;
            getRefbookListResponse retVal = ((SOAPServPortType)(this)).getRefbookList(inValue);
            return retVal.getRefbookListReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getVersionListResponse SOAPServPortType.getVersionList(getVersionListRequest request) {
            return base.Channel.getVersionList(request);
        }
        
        public Map[] getVersionList(string userKey5, string refbookCode4) {
            getVersionListRequest inValue = new getVersionListRequest();
            inValue.userKey5 = userKey5;
            inValue.refbookCode4 = refbookCode4;
            getVersionListResponse retVal = ((SOAPServPortType)(this)).getVersionList(inValue);
            return retVal.getVersionListReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRefbookResponse SOAPServPortType.getRefbook(getRefbookRequest request) {
            return base.Channel.getRefbook(request);
        }
        
        public Map[] getRefbook(string userKey, string refbookCode, string version) {
            getRefbookRequest inValue = new getRefbookRequest();
            inValue.userKey = userKey;
            inValue.refbookCode = refbookCode;
            inValue.version = version;
            getRefbookResponse retVal = ((SOAPServPortType)(this)).getRefbook(inValue);
            return retVal.getRefbookReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRefbookPartsResponse SOAPServPortType.getRefbookParts(getRefbookPartsRequest request) {
            return base.Channel.getRefbookParts(request);
        }
        
        public Map[] getRefbookParts(string userKey3, string refbookCode2, string version2) {
            getRefbookPartsRequest inValue = new getRefbookPartsRequest();
            inValue.userKey3 = userKey3;
            inValue.refbookCode2 = refbookCode2;
            inValue.version2 = version2;
            getRefbookPartsResponse retVal = ((SOAPServPortType)(this)).getRefbookParts(inValue);
            return retVal.getRefbookPartsReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRefbookPartialResponse SOAPServPortType.getRefbookPartial(getRefbookPartialRequest request) {
            return base.Channel.getRefbookPartial(request);
        }
        
        public Map[] getRefbookPartial(string userKey2, string refbookCode1, string version1, string partNumber) {
            getRefbookPartialRequest inValue = new getRefbookPartialRequest();
            inValue.userKey2 = userKey2;
            inValue.refbookCode1 = refbookCode1;
            inValue.version1 = version1;
            inValue.partNumber = partNumber;
            getRefbookPartialResponse retVal = ((SOAPServPortType)(this)).getRefbookPartial(inValue);
            return retVal.getRefbookPartialReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRefbookUpdateResponse SOAPServPortType.getRefbookUpdate(getRefbookUpdateRequest request) {
            return base.Channel.getRefbookUpdate(request);
        }
        
        public Map[] getRefbookUpdate(string userKey4, string refbookCode3, string userVersion, string newVersion) {
            getRefbookUpdateRequest inValue = new getRefbookUpdateRequest();
            inValue.userKey4 = userKey4;
            inValue.refbookCode3 = refbookCode3;
            inValue.userVersion = userVersion;
            inValue.newVersion = newVersion;
            getRefbookUpdateResponse retVal = ((SOAPServPortType)(this)).getRefbookUpdate(inValue);
            return retVal.getRefbookUpdateReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRefbookStructureResponse SOAPServPortType.getRefbookStructure(getRefbookStructureRequest request) {
            return base.Channel.getRefbookStructure(request);
        }
        
        public Map[] getRefbookStructure(string userKey7, string refbookCode6) {
            getRefbookStructureRequest inValue = new getRefbookStructureRequest();
            inValue.userKey7 = userKey7;
            inValue.refbookCode6 = refbookCode6;
            getRefbookStructureResponse retVal = ((SOAPServPortType)(this)).getRefbookStructure(inValue);
            return retVal.getRefbookStructureReturn;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getRecordHistoryResponse SOAPServPortType.getRecordHistory(getRecordHistoryRequest request) {
            return base.Channel.getRecordHistory(request);
        }
        
        public Map[] getRecordHistory(string userKey6, string refbookCode5, string rowIdent) {
            getRecordHistoryRequest inValue = new getRecordHistoryRequest();
            inValue.userKey6 = userKey6;
            inValue.refbookCode5 = refbookCode5;
            inValue.rowIdent = rowIdent;
            getRecordHistoryResponse retVal = ((SOAPServPortType)(this)).getRecordHistory(inValue);
            return retVal.getRecordHistoryReturn;
        }
        
        public static SOAPServPortTypeClient Create()
        {
            return new SOAPServPortTypeClient();
        }
    }
}
