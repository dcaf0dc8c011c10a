namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleCANDiagnostics {
        
        private string canRpmField;
        
        private string canConsumptionTypeField;
        
        private string activeCanInfoField;
        
        private string activeCanServiceDistanceField;
        
        private string activeCanReceivedField;
        
        private string activeCanFormatVersionField;
        
        private string canPTOVersionNrField;
        
        private string canPTOStateField;
        
        private string activeCanComportNumberField;
        
        private string cANReceiverSoftwareVersionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CanRpm {
            get {
                return this.canRpmField;
            }
            set {
                this.canRpmField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CanConsumptionType {
            get {
                return this.canConsumptionTypeField;
            }
            set {
                this.canConsumptionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ActiveCanInfo {
            get {
                return this.activeCanInfoField;
            }
            set {
                this.activeCanInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ActiveCanServiceDistance {
            get {
                return this.activeCanServiceDistanceField;
            }
            set {
                this.activeCanServiceDistanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ActiveCanReceived {
            get {
                return this.activeCanReceivedField;
            }
            set {
                this.activeCanReceivedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ActiveCanFormatVersion {
            get {
                return this.activeCanFormatVersionField;
            }
            set {
                this.activeCanFormatVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CanPTOVersionNr {
            get {
                return this.canPTOVersionNrField;
            }
            set {
                this.canPTOVersionNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CanPTOState {
            get {
                return this.canPTOStateField;
            }
            set {
                this.canPTOStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ActiveCanComportNumber {
            get {
                return this.activeCanComportNumberField;
            }
            set {
                this.activeCanComportNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CANReceiverSoftwareVersion {
            get {
                return this.cANReceiverSoftwareVersionField;
            }
            set {
                this.cANReceiverSoftwareVersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleGeneralDiagnostics {
        
        private string pinCodeField;
        
        private string typeCarField;
        
        private string securityIdentifierField;
        
        private string uniqueSerialIdField;
        
        private string passwordGsmDataField;
        
        private string overwrittenSystemNrField;
        
        private string bootLoaderVersionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PinCode {
            get {
                return this.pinCodeField;
            }
            set {
                this.pinCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TypeCar {
            get {
                return this.typeCarField;
            }
            set {
                this.typeCarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SecurityIdentifier {
            get {
                return this.securityIdentifierField;
            }
            set {
                this.securityIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string UniqueSerialId {
            get {
                return this.uniqueSerialIdField;
            }
            set {
                this.uniqueSerialIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string PasswordGsmData {
            get {
                return this.passwordGsmDataField;
            }
            set {
                this.passwordGsmDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string OverwrittenSystemNr {
            get {
                return this.overwrittenSystemNrField;
            }
            set {
                this.overwrittenSystemNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string BootLoaderVersion {
            get {
                return this.bootLoaderVersionField;
            }
            set {
                this.bootLoaderVersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleInsert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleResult_V4))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public abstract partial class Vehicle_V2 {
        
        private string vehicleIDField;
        
        private string vehicleExternalCodeField;
        
        private string licensePlateField;
        
        private string shortNameField;
        
        private System.Nullable<bool> inactiveField;
        
        private System.Nullable<bool> canBusConnectionField;
        
        private string pictureField;
        
        private string pictureSerializedField;
        
        private VehicleEngineInfo_V2 engineInfoField;
        
        private VehicleTechnicalInfo technicalInfoField;
        
        private VehicleLoadInfo loadInfoField;
        
        private VehicleComfortInfo comfortInfoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VehicleID {
            get {
                return this.vehicleIDField;
            }
            set {
                this.vehicleIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string VehicleExternalCode {
            get {
                return this.vehicleExternalCodeField;
            }
            set {
                this.vehicleExternalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string LicensePlate {
            get {
                return this.licensePlateField;
            }
            set {
                this.licensePlateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> Inactive {
            get {
                return this.inactiveField;
            }
            set {
                this.inactiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> CanBusConnection {
            get {
                return this.canBusConnectionField;
            }
            set {
                this.canBusConnectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Picture {
            get {
                return this.pictureField;
            }
            set {
                this.pictureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string PictureSerialized {
            get {
                return this.pictureSerializedField;
            }
            set {
                this.pictureSerializedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public VehicleEngineInfo_V2 EngineInfo {
            get {
                return this.engineInfoField;
            }
            set {
                this.engineInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public VehicleTechnicalInfo TechnicalInfo {
            get {
                return this.technicalInfoField;
            }
            set {
                this.technicalInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public VehicleLoadInfo LoadInfo {
            get {
                return this.loadInfoField;
            }
            set {
                this.loadInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public VehicleComfortInfo ComfortInfo {
            get {
                return this.comfortInfoField;
            }
            set {
                this.comfortInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleInsert : Vehicle_V2 {
        
        private IdentifierSite siteField;
        
        private System.Nullable<int> belgianManureBankCodeField;
        
        private System.Nullable<System.DateTime> purchaseField;
        
        private System.Nullable<bool> rentedField;
        
        private System.Nullable<bool> rentStatusField;
        
        private VehicleProfile vehicleProfileField;
        
        private string tracerIDField;
        
        private string autoFilterField;
        
        private System.Nullable<ObcType> typeOfObcField;
        
        private System.Nullable<VehicleCategory> categoryField;
        
        private string gsmNumberField;
        
        private string homebaseNumberField;
        
        private string companyCardField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierSite Site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> BelgianManureBankCode {
            get {
                return this.belgianManureBankCodeField;
            }
            set {
                this.belgianManureBankCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> Purchase {
            get {
                return this.purchaseField;
            }
            set {
                this.purchaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> Rented {
            get {
                return this.rentedField;
            }
            set {
                this.rentedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> RentStatus {
            get {
                return this.rentStatusField;
            }
            set {
                this.rentStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public VehicleProfile VehicleProfile {
            get {
                return this.vehicleProfileField;
            }
            set {
                this.vehicleProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string TracerID {
            get {
                return this.tracerIDField;
            }
            set {
                this.tracerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string AutoFilter {
            get {
                return this.autoFilterField;
            }
            set {
                this.autoFilterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<ObcType> TypeOfObc {
            get {
                return this.typeOfObcField;
            }
            set {
                this.typeOfObcField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<VehicleCategory> Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string GsmNumber {
            get {
                return this.gsmNumberField;
            }
            set {
                this.gsmNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string HomebaseNumber {
            get {
                return this.homebaseNumberField;
            }
            set {
                this.homebaseNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string CompanyCard {
            get {
                return this.companyCardField;
            }
            set {
                this.companyCardField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleResult_V4 : Vehicle_V2 {
        
        private IdentifierTrailerResult trailerField;
        
        private VehicleProfileResult vehicleProfileField;
        
        private long vehicleTransicsIDField;
        
        private string lastTrailerCodeField;
        
        private System.Nullable<System.DateTime> modifiedField;
        
        private System.Nullable<int> currentKmsField;
        
        private System.Nullable<int> fuelLevelField;
        
        private System.Nullable<int> fuelLevelIndexField;
        
        private System.Nullable<int> refrigeratorIndexField;
        
        private IdentifierResult siteField;
        
        private PositionResult positionField;
        
        private Activity activityField;
        
        private System.Nullable<bool> activityCompletedField;
        
        private IdentifierPerson_V2 driverField;
        
        private IdentifierPerson_V2 coDriverField;
        
        private VehicleObcInfo obcInfoField;
        
        private VehicleETAInfo eTAInfoField;
        
        private VehicleTemperatureInfo temperatureInfoField;
        
        private VehicleInfoFields infoFieldsField;
        
        private VehicleUpdateDates updateDatesField;
        
        private VehicleCostInfo vehicleCostInfoField;
        
        private NextStopResult nextStopInfoField;
        
        private string formattedNameField;
        
        private int maintenanceField;
        
        private int remainingField;
        
        private string gSMNumberField;
        
        private string homebaseNumberField;
        
        private VehicleCategory categoryField;
        
        private VehicleGeneralDiagnostics vehicleGeneralDiagnosticsField;
        
        private VehicleCANDiagnostics vehicleCANDiagnosticsField;
        
        private VehicleCommunicationDiagnostics vehicleCommunicationDiagnosticsField;
        
        private VehicleConfigurationDiagnostics vehicleConfigurationDiagnosticsField;
        
        private VehicleDigiDownloadDiagnostics vehicleDigiDownloadDiagnosticsField;
        
        private VehicleDocScanDiagnostics vehicleDocScanDiagnosticsField;
        
        private VehicleEcoDiagnostics vehicleEcoDiagnosticsField;
        
        private VehicleEngineDiagnostics vehicleEngineDiagnosticsField;
        
        private VehicleGPRSDiagnostics vehicleGPRSDiagnosticsField;
        
        private VehicleHardwareDiagnostics vehicleHardwareDiagnosticsField;
        
        private VehicleIdentificationDiagnostics vehicleIdentificationDiagnosticsField;
        
        private VehicleMapDiagnostics vehicleMapDiagnosticsField;
        
        private VehiclePositionDiagnostics vehiclePositionDiagnosticsField;
        
        private VehicleTachoDiagnostics vehicleTachoDiagnosticsField;
        
        private VehicleTimeDiagnostics vehicleTimeDiagnosticsField;
        
        private VehicleStateDiagnostics vehicleStateDiagnosticsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public IdentifierTrailerResult Trailer {
            get {
                return this.trailerField;
            }
            set {
                this.trailerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public VehicleProfileResult VehicleProfile {
            get {
                return this.vehicleProfileField;
            }
            set {
                this.vehicleProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public long VehicleTransicsID {
            get {
                return this.vehicleTransicsIDField;
            }
            set {
                this.vehicleTransicsIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string LastTrailerCode {
            get {
                return this.lastTrailerCodeField;
            }
            set {
                this.lastTrailerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> Modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> CurrentKms {
            get {
                return this.currentKmsField;
            }
            set {
                this.currentKmsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> FuelLevel {
            get {
                return this.fuelLevelField;
            }
            set {
                this.fuelLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<int> FuelLevelIndex {
            get {
                return this.fuelLevelIndexField;
            }
            set {
                this.fuelLevelIndexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> RefrigeratorIndex {
            get {
                return this.refrigeratorIndexField;
            }
            set {
                this.refrigeratorIndexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public IdentifierResult Site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public PositionResult Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public Activity Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<bool> ActivityCompleted {
            get {
                return this.activityCompletedField;
            }
            set {
                this.activityCompletedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public IdentifierPerson_V2 Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public IdentifierPerson_V2 CoDriver {
            get {
                return this.coDriverField;
            }
            set {
                this.coDriverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public VehicleObcInfo ObcInfo {
            get {
                return this.obcInfoField;
            }
            set {
                this.obcInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public VehicleETAInfo ETAInfo {
            get {
                return this.eTAInfoField;
            }
            set {
                this.eTAInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public VehicleTemperatureInfo TemperatureInfo {
            get {
                return this.temperatureInfoField;
            }
            set {
                this.temperatureInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public VehicleInfoFields InfoFields {
            get {
                return this.infoFieldsField;
            }
            set {
                this.infoFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public VehicleUpdateDates UpdateDates {
            get {
                return this.updateDatesField;
            }
            set {
                this.updateDatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public VehicleCostInfo VehicleCostInfo {
            get {
                return this.vehicleCostInfoField;
            }
            set {
                this.vehicleCostInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public NextStopResult NextStopInfo {
            get {
                return this.nextStopInfoField;
            }
            set {
                this.nextStopInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string FormattedName {
            get {
                return this.formattedNameField;
            }
            set {
                this.formattedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public int Maintenance {
            get {
                return this.maintenanceField;
            }
            set {
                this.maintenanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public int Remaining {
            get {
                return this.remainingField;
            }
            set {
                this.remainingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string GSMNumber {
            get {
                return this.gSMNumberField;
            }
            set {
                this.gSMNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string HomebaseNumber {
            get {
                return this.homebaseNumberField;
            }
            set {
                this.homebaseNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public VehicleCategory Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public VehicleGeneralDiagnostics VehicleGeneralDiagnostics {
            get {
                return this.vehicleGeneralDiagnosticsField;
            }
            set {
                this.vehicleGeneralDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public VehicleCANDiagnostics VehicleCANDiagnostics {
            get {
                return this.vehicleCANDiagnosticsField;
            }
            set {
                this.vehicleCANDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public VehicleCommunicationDiagnostics VehicleCommunicationDiagnostics {
            get {
                return this.vehicleCommunicationDiagnosticsField;
            }
            set {
                this.vehicleCommunicationDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public VehicleConfigurationDiagnostics VehicleConfigurationDiagnostics {
            get {
                return this.vehicleConfigurationDiagnosticsField;
            }
            set {
                this.vehicleConfigurationDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public VehicleDigiDownloadDiagnostics VehicleDigiDownloadDiagnostics {
            get {
                return this.vehicleDigiDownloadDiagnosticsField;
            }
            set {
                this.vehicleDigiDownloadDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public VehicleDocScanDiagnostics VehicleDocScanDiagnostics {
            get {
                return this.vehicleDocScanDiagnosticsField;
            }
            set {
                this.vehicleDocScanDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public VehicleEcoDiagnostics VehicleEcoDiagnostics {
            get {
                return this.vehicleEcoDiagnosticsField;
            }
            set {
                this.vehicleEcoDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public VehicleEngineDiagnostics VehicleEngineDiagnostics {
            get {
                return this.vehicleEngineDiagnosticsField;
            }
            set {
                this.vehicleEngineDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public VehicleGPRSDiagnostics VehicleGPRSDiagnostics {
            get {
                return this.vehicleGPRSDiagnosticsField;
            }
            set {
                this.vehicleGPRSDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public VehicleHardwareDiagnostics VehicleHardwareDiagnostics {
            get {
                return this.vehicleHardwareDiagnosticsField;
            }
            set {
                this.vehicleHardwareDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public VehicleIdentificationDiagnostics VehicleIdentificationDiagnostics {
            get {
                return this.vehicleIdentificationDiagnosticsField;
            }
            set {
                this.vehicleIdentificationDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public VehicleMapDiagnostics VehicleMapDiagnostics {
            get {
                return this.vehicleMapDiagnosticsField;
            }
            set {
                this.vehicleMapDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public VehiclePositionDiagnostics VehiclePositionDiagnostics {
            get {
                return this.vehiclePositionDiagnosticsField;
            }
            set {
                this.vehiclePositionDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public VehicleTachoDiagnostics VehicleTachoDiagnostics {
            get {
                return this.vehicleTachoDiagnosticsField;
            }
            set {
                this.vehicleTachoDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public VehicleTimeDiagnostics VehicleTimeDiagnostics {
            get {
                return this.vehicleTimeDiagnosticsField;
            }
            set {
                this.vehicleTimeDiagnosticsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public VehicleStateDiagnostics VehicleStateDiagnostics {
            get {
                return this.vehicleStateDiagnosticsField;
            }
            set {
                this.vehicleStateDiagnosticsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ServiceTimeTachoDetail_V3 {
        
        private System.DateTime beginDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private System.Nullable<System.DateTime> modificationDateField;
        
        private int kmsEndField;
        
        private int kmsStartField;
        
        private System.Nullable<System.DateTime> readOutDateField;
        
        private IdentifierPerson_V3 driverField;
        
        private IdentifierVehicleResult vehicleField;
        
        private CodeInfo workingCodeField;
        
        private PositionResult positionField;
        
        private bool isCoDriverField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> ModificationDate {
            get {
                return this.modificationDateField;
            }
            set {
                this.modificationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int KmsEnd {
            get {
                return this.kmsEndField;
            }
            set {
                this.kmsEndField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int KmsStart {
            get {
                return this.kmsStartField;
            }
            set {
                this.kmsStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> ReadOutDate {
            get {
                return this.readOutDateField;
            }
            set {
                this.readOutDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public IdentifierPerson_V3 Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public IdentifierVehicleResult Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CodeInfo WorkingCode {
            get {
                return this.workingCodeField;
            }
            set {
                this.workingCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public PositionResult Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool IsCoDriver {
            get {
                return this.isCoDriverField;
            }
            set {
                this.isCoDriverField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityInfo_Without_PathInfos {
        
        private int idField;
        
        private string nameField;
        
        private System.Nullable<bool> isPlanningField;

        private System.Nullable<enumActivityType> activityTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<bool> IsPlanning {
            get {
                return this.isPlanningField;
            }
            set {
                this.isPlanningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<enumActivityType> ActivityType {
            get {
                return this.activityTypeField;
            }
            set {
                this.activityTypeField = value;
            }
        }
    }
}
