namespace BraroLix {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iws.la.ibs.se")]
    public partial class Party {
        
        private string qualifierField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string qualifier {
            get { return this.qualifierField; }
            set { this.qualifierField = value; }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iws.la.ibs.se")]
    public partial class Header {
        
        private string messageIdField;
        
        private Party senderField;
        
        private Party receiverField;
        
        private System.DateTime timestampField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string MessageId {
            get { return this.messageIdField; }
            set { this.messageIdField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Party Sender {
            get { return this.senderField; }
            set { this.senderField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Party Receiver {
            get { return this.receiverField; }
            set { this.receiverField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime Timestamp {
            get { return this.timestampField; }
            set { this.timestampField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iws.la.ibs.se")]
    public partial class Selections {
        
        private string companyField;
        
        private string docTypeField;
        
        private string docNbrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Company {
            get { return this.companyField; }
            set { this.companyField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DocType {
            get { return this.docTypeField; }
            set { this.docTypeField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DocNbr {
            get { return this.docNbrField; }
            set { this.docNbrField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iws.la.ibs.se")]
    public partial class RequestBody {
        
        private Selections selectionsField;
        
        private Option[] optionsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Selections Selections {
            get { return this.selectionsField; }
            set { this.selectionsField = value; }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Option", IsNullable=false)]
        public Option[] Options {
            get { return this.optionsField; }
            set { this.optionsField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iws.la.ibs.se")]
    public partial class Request {
        
        private Header headerField;
        
        private RequestBody bodyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Header Header {
            get { return this.headerField; }
            set { this.headerField = value; }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RequestBody Body {
            get { return this.bodyField; }
            set { this.bodyField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://iws.la.ibs.se")]
    public partial class DocumentData {
        
        private string valueField;
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get { return this.valueField; }
            set { this.valueField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iws.la.ibs.se")]
    public partial class Document {
        
        private DocumentData dataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DocumentData Data {
            get { return this.dataField; }
            set { this.dataField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://iws.la.ibs.se")]
    public partial class Response {
        
        private Document[] bodyField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Document", IsNullable=false)]
        public Document[] Body {
            get { return this.bodyField; }
            set { this.bodyField = value; }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentTypesRequest {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentTypesResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://iws.la.ibs.se", Order=0)]
        public BraroLix.Request Request;
        
        public getDocumentListRequest(BraroLix.Request Request) {
            this.Request = Request;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getDocumentListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://iws.la.ibs.se", Order=0)]
        public BraroLix.Response Response;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public partial class idocClient : System.ServiceModel.ClientBase<BraroLix.idoc> {
        
        public idocClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public BraroLix.Response getDocumentList(BraroLix.Request Request) {
            BraroLix.getDocumentListRequest inValue = new BraroLix.getDocumentListRequest(Request);
            BraroLix.getDocumentListResponse retVal = base.Channel.getDocumentList(inValue);
            return retVal.Response;
        }
    }
}
