#pragma warning disable 1591

namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class Login {
        
        private System.DateTime dateTimeField;
        
        private int versionField;
        
        private string dispatcherField;
        
        private string passwordField;
        
        private int systemNrField;
        
        private string applicationNameField;
        
        private string applicationVersionField;
        
        private string pcNameField;
        
        private string integratorField;
        
        private string languageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Dispatcher {
            get {
                return this.dispatcherField;
            }
            set {
                this.dispatcherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int SystemNr {
            get {
                return this.systemNrField;
            }
            set {
                this.systemNrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ApplicationName {
            get {
                return this.applicationNameField;
            }
            set {
                this.applicationNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ApplicationVersion {
            get {
                return this.applicationVersionField;
            }
            set {
                this.applicationVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string PcName {
            get {
                return this.pcNameField;
            }
            set {
                this.pcNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Integrator {
            get {
                return this.integratorField;
            }
            set {
                this.integratorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class TripReportTrailerSummary {
        
        private IdentifierVehicleResult trailerField;
        
        private string trailer_ExternalField;
        
        private int attachementCountField;
        
        private double totalDurationField;
        
        private double totalDistanceField;
        
        private double totalConsumptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierVehicleResult Trailer {
            get {
                return this.trailerField;
            }
            set {
                this.trailerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Trailer_External {
            get {
                return this.trailer_ExternalField;
            }
            set {
                this.trailer_ExternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int AttachementCount {
            get {
                return this.attachementCountField;
            }
            set {
                this.attachementCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double TotalDuration {
            get {
                return this.totalDurationField;
            }
            set {
                this.totalDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public double TotalDistance {
            get {
                return this.totalDistanceField;
            }
            set {
                this.totalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double TotalConsumption {
            get {
                return this.totalConsumptionField;
            }
            set {
                this.totalConsumptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierVehicleGeoFenceResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierVehicleResult_V2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierTrailerResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class IdentifierVehicleResult : IdentifierResult {
        
        private string licensePlateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LicensePlate {
            get {
                return this.licensePlateField;
            }
            set {
                this.licensePlateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierPerson_V3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierPerson))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierPerson_V2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierVehicleResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierVehicleGeoFenceResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierVehicleResult_V2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierTrailerResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class IdentifierResult {
        
        private string idField;
        
        private long transicsIDField;
        
        private string codeField;
        
        private string filterField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public long TransicsID {
            get {
                return this.transicsIDField;
            }
            set {
                this.transicsIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class IdentifierPerson_V3 : IdentifierResult {
        
        private string lastNameField;
        
        private string firstNameField;
        
        private TachoCardInfo tachoCardInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TachoCardInfo TachoCardInfo {
            get {
                return this.tachoCardInfoField;
            }
            set {
                this.tachoCardInfoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class TachoCardInfo {
        
        private string tachoCardField;
        
        private System.Nullable<System.DateTime> tachoCardDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TachoCard {
            get {
                return this.tachoCardField;
            }
            set {
                this.tachoCardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> TachoCardDate {
            get {
                return this.tachoCardDateField;
            }
            set {
                this.tachoCardDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierPerson_V2))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class IdentifierPerson : IdentifierResult {
        
        private string lastNameField;
        
        private string firstNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class IdentifierPerson_V2 : IdentifierPerson {
        
        private string formattedNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FormattedName {
            get {
                return this.formattedNameField;
            }
            set {
                this.formattedNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class IdentifierVehicleGeoFenceResult : IdentifierVehicleResult {
        
        private System.Nullable<enumGeoFenceTransferStatus> geoFenceTransferStatusField;
        
        private bool activeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<enumGeoFenceTransferStatus> GeoFenceTransferStatus {
            get {
                return this.geoFenceTransferStatusField;
            }
            set {
                this.geoFenceTransferStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IdentifierTrailerResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class IdentifierVehicleResult_V2 : IdentifierVehicleResult {
        
        private string formattedNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FormattedName {
            get {
                return this.formattedNameField;
            }
            set {
                this.formattedNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class IdentifierTrailerResult : IdentifierVehicleResult_V2 {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class TripReportSummaryResult {
        
        private string tripIDField;
        
        private IdentifierVehicleResult vehicleField;
        
        private TripReportTrailerSummary[] trailersField;
        
        private IdentifierPerson driverField;
        
        private System.Nullable<System.DateTime> startDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private System.Nullable<double> totalDistanceField;
        
        private System.Nullable<double> totalConsumptionField;
        
        private System.Nullable<double> averageConsumptionField;
        
        private System.Nullable<double> totalRefueledField;
        
        private System.Nullable<double> totalDurationField;
        
        private TripReportActivitySummary[] activitiesField;
        
        private TripReportTachoSummary[] serviceTimesTachoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TripID {
            get {
                return this.tripIDField;
            }
            set {
                this.tripIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public IdentifierVehicleResult Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public TripReportTrailerSummary[] Trailers {
            get {
                return this.trailersField;
            }
            set {
                this.trailersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IdentifierPerson Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> TotalDistance {
            get {
                return this.totalDistanceField;
            }
            set {
                this.totalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<double> TotalConsumption {
            get {
                return this.totalConsumptionField;
            }
            set {
                this.totalConsumptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<double> AverageConsumption {
            get {
                return this.averageConsumptionField;
            }
            set {
                this.averageConsumptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<double> TotalRefueled {
            get {
                return this.totalRefueledField;
            }
            set {
                this.totalRefueledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<double> TotalDuration {
            get {
                return this.totalDurationField;
            }
            set {
                this.totalDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public TripReportActivitySummary[] Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        public TripReportTachoSummary[] ServiceTimesTacho {
            get {
                return this.serviceTimesTachoField;
            }
            set {
                this.serviceTimesTachoField = value;
            }
        }
    }
}
#pragma warning restore 1591
