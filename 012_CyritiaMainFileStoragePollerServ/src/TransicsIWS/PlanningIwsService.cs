namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    using System.ServiceModel;
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoadPlanning_v3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoadPlanning_v3Request", Namespace="http://transics.org", Order=0)]
        [global::System.Xml.Serialization.XmlElementAttribute("Plannings", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlanningInsert[] Plannings;
        
        public LoadPlanning_v3Request() {
        }
        
        public LoadPlanning_v3Request(Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlanningInsert[] Plannings) {
            this.Plannings = Plannings;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoadPlanning_v3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoadPlanning_v3Response", Namespace="http://transics.org", Order=0)]
        public string LoadPlanning_v3Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoadPlanning_v3Response", Namespace="http://transics.org", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Anomalies", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Anomaly[] Anomalies;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoadPlanning_v3Response", Namespace="http://transics.org", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("Comments", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public CommentHistoricalResult[] Comments;
        
        public LoadPlanning_v3Response() {
        }
        
        public LoadPlanning_v3Response(string LoadPlanning_v3Result, Anomaly[] Anomalies, CommentHistoricalResult[] Comments) {
            this.LoadPlanning_v3Result = LoadPlanning_v3Result;
            this.Anomalies = Anomalies;
            this.Comments = Comments;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdatePlanning_v3Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdatePlanning_v3Request", Namespace="http://transics.org", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Plannings", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlanningInsert[] Plannings;
        
        public UpdatePlanning_v3Request() {
        }
        
        public UpdatePlanning_v3Request(Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlanningInsert[] Plannings) {
            this.Plannings = Plannings;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdatePlanning_v3Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdatePlanning_v3Response", Namespace="http://transics.org", Order=0)]
        public string UpdatePlanning_v3Result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdatePlanning_v3Response", Namespace="http://transics.org", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("Anomalies", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Anomaly[] Anomalies;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdatePlanning_v3Response", Namespace="http://transics.org", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("Comments", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public CommentHistoricalResult[] Comments;
        
        public UpdatePlanning_v3Response() {
        }
        
        public UpdatePlanning_v3Response(string UpdatePlanning_v3Result, Anomaly[] Anomalies, CommentHistoricalResult[] Comments) {
            this.UpdatePlanning_v3Result = UpdatePlanning_v3Result;
            this.Anomalies = Anomalies;
            this.Comments = Comments;
        }
    }
}
