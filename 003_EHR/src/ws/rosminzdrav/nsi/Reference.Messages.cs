// The message contracts of the SOAP operations that Reference.cs and SOAPServPortType.cs use but
// that the generated proxy file lacks: the requests of getServerTime, getRefbookList,
// getVersionList and getRefbookStructure, and the response of every operation. They follow the
// generated request classes in Reference.cs (wrapped messages in "urn:service", unqualified
// members in call order; a reply is wrapped as "<operation>Response" with one "<operation>Return"
// member, a Map[] of "item" elements or, for getServerTime, a string).
namespace ws.rosminzdrav.nsi {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getServerTime", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getServerTimeRequest {
        
        public getServerTimeRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getServerTimeResponse", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getServerTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string getServerTimeReturn;
        
        public getServerTimeResponse() {
        }
        
        public getServerTimeResponse(string getServerTimeReturn) {
            this.getServerTimeReturn = getServerTimeReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookList", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string userKey1;
        
        public getRefbookListRequest() {
        }
        
        public getRefbookListRequest(string userKey1) {
            this.userKey1 = userKey1;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookListResponse", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Map[] getRefbookListReturn;
        
        public getRefbookListResponse() {
        }
        
        public getRefbookListResponse(Map[] getRefbookListReturn) {
            this.getRefbookListReturn = getRefbookListReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getVersionList", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getVersionListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string userKey5;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string refbookCode4;
        
        public getVersionListRequest() {
        }
        
        public getVersionListRequest(string userKey5, string refbookCode4) {
            this.userKey5 = userKey5;
            this.refbookCode4 = refbookCode4;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getVersionListResponse", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getVersionListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Map[] getVersionListReturn;
        
        public getVersionListResponse() {
        }
        
        public getVersionListResponse(Map[] getVersionListReturn) {
            this.getVersionListReturn = getVersionListReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookResponse", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Map[] getRefbookReturn;
        
        public getRefbookResponse() {
        }
        
        public getRefbookResponse(Map[] getRefbookReturn) {
            this.getRefbookReturn = getRefbookReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookPartsResponse", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookPartsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Map[] getRefbookPartsReturn;
        
        public getRefbookPartsResponse() {
        }
        
        public getRefbookPartsResponse(Map[] getRefbookPartsReturn) {
            this.getRefbookPartsReturn = getRefbookPartsReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookPartialResponse", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookPartialResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Map[] getRefbookPartialReturn;
        
        public getRefbookPartialResponse() {
        }
        
        public getRefbookPartialResponse(Map[] getRefbookPartialReturn) {
            this.getRefbookPartialReturn = getRefbookPartialReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookUpdateResponse", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookUpdateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Map[] getRefbookUpdateReturn;
        
        public getRefbookUpdateResponse() {
        }
        
        public getRefbookUpdateResponse(Map[] getRefbookUpdateReturn) {
            this.getRefbookUpdateReturn = getRefbookUpdateReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookStructure", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookStructureRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string userKey7;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string refbookCode6;
        
        public getRefbookStructureRequest() {
        }
        
        public getRefbookStructureRequest(string userKey7, string refbookCode6) {
            this.userKey7 = userKey7;
            this.refbookCode6 = refbookCode6;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRefbookStructureResponse", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRefbookStructureResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Map[] getRefbookStructureReturn;
        
        public getRefbookStructureResponse() {
        }
        
        public getRefbookStructureResponse(Map[] getRefbookStructureReturn) {
            this.getRefbookStructureReturn = getRefbookStructureReturn;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getRecordHistoryResponse", WrapperNamespace="urn:service", IsWrapped=true)]
    public partial class getRecordHistoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Map[] getRecordHistoryReturn;
        
        public getRecordHistoryResponse() {
        }
        
        public getRecordHistoryResponse(Map[] getRecordHistoryReturn) {
            this.getRecordHistoryReturn = getRecordHistoryReturn;
        }
    }
}
