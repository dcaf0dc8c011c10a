namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    using System.ServiceModel;
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPlanningsReleasedChanged_v2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPlanningsReleasedChanged_v2Response", Namespace="http://transics.org", Order=0)]
        [global::System.Xml.Serialization.XmlElementAttribute("Plannings", Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.TripResult_v2[] Plannings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPlanningsReleasedChanged_v2Response", Namespace="http://transics.org", Order=1)]
        public string GetPlanningsReleasedChanged_v2Result;
        
        public GetPlanningsReleasedChanged_v2Response() {
        }
        
        public GetPlanningsReleasedChanged_v2Response(Cyritia.Main.FileStorage.PollerService.TransicsIWS.TripResult_v2[] Plannings, string GetPlanningsReleasedChanged_v2Result) {
            this.Plannings = Plannings;
            this.GetPlanningsReleasedChanged_v2Result = GetPlanningsReleasedChanged_v2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPlannings_v2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPlannings_v2Response", Namespace="http://transics.org", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Plannings", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public TripItemResult_v2[] Plannings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPlannings_v2Response", Namespace="http://transics.org", Order=1)]
        public string GetPlannings_v2Result;
        
        public GetPlannings_v2Response() {
        }
        
        public GetPlannings_v2Response(TripItemResult_v2[] Plannings, string GetPlannings_v2Result) {
            this.Plannings = Plannings;
            this.GetPlannings_v2Result = GetPlannings_v2Result;
        }
    }
}
