namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPlanningsChanged_v2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPlanningsChanged_v2Response", Namespace="http://transics.org", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Plannings", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public TripResult_v2[] Plannings;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPlanningsChanged_v2Response", Namespace="http://transics.org", Order=1)]
        public string GetPlanningsChanged_v2Result;
        
        public GetPlanningsChanged_v2Response() {
        }
        
        public GetPlanningsChanged_v2Response(TripResult_v2[] Plannings, string GetPlanningsChanged_v2Result) {
            this.Plannings = Plannings;
            this.GetPlanningsChanged_v2Result = GetPlanningsChanged_v2Result;
        }
    }
}
