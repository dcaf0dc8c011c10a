#pragma warning disable 1591

namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleEcoDiagnostics {
        
        private string ecoTripVersionField;
        
        private string ecoTripActivationStatusField;
        
        private string ecoTripExtVersionInfoField;
        
        private string ecoTripExtVersionInfoLengthField;
        
        private string ecoTripCanSupportField;
        
        private string ecoTripTimerIntervalField;
        
        private string ecoTripScoringTypeField;
        
        private string ecoTripGearCalField;
        
        private string ecoTripComportNumberField;
        
        private string ecoTripDeviceTypeField;
        
        private string ecoTripHarshBrakeThresholdField;
        
        private string ecoTripIdleTimeThresholdField;
        
        private string ecoTripRpmThresholdField;
        
        private string ecoTripSpeedThresholdField;
        
        private string ecoTripHarshAccelerationThresholdField;
        
        private string ecoTripTorqueThresholdField;
        
        private string ecoTripFuelThresholdField;
        
        private string ecoTripLowRpmThresholdField;
        
        private string ecoTripHighRpmThresholdField;
        
        private string ecoTripLogIntervalField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EcoTripVersion {
            get {
                return this.ecoTripVersionField;
            }
            set {
                this.ecoTripVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string EcoTripActivationStatus {
            get {
                return this.ecoTripActivationStatusField;
            }
            set {
                this.ecoTripActivationStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string EcoTripExtVersionInfo {
            get {
                return this.ecoTripExtVersionInfoField;
            }
            set {
                this.ecoTripExtVersionInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string EcoTripExtVersionInfoLength {
            get {
                return this.ecoTripExtVersionInfoLengthField;
            }
            set {
                this.ecoTripExtVersionInfoLengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string EcoTripCanSupport {
            get {
                return this.ecoTripCanSupportField;
            }
            set {
                this.ecoTripCanSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string EcoTripTimerInterval {
            get {
                return this.ecoTripTimerIntervalField;
            }
            set {
                this.ecoTripTimerIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string EcoTripScoringType {
            get {
                return this.ecoTripScoringTypeField;
            }
            set {
                this.ecoTripScoringTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string EcoTripGearCal {
            get {
                return this.ecoTripGearCalField;
            }
            set {
                this.ecoTripGearCalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string EcoTripComportNumber {
            get {
                return this.ecoTripComportNumberField;
            }
            set {
                this.ecoTripComportNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string EcoTripDeviceType {
            get {
                return this.ecoTripDeviceTypeField;
            }
            set {
                this.ecoTripDeviceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string EcoTripHarshBrakeThreshold {
            get {
                return this.ecoTripHarshBrakeThresholdField;
            }
            set {
                this.ecoTripHarshBrakeThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string EcoTripIdleTimeThreshold {
            get {
                return this.ecoTripIdleTimeThresholdField;
            }
            set {
                this.ecoTripIdleTimeThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string EcoTripRpmThreshold {
            get {
                return this.ecoTripRpmThresholdField;
            }
            set {
                this.ecoTripRpmThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string EcoTripSpeedThreshold {
            get {
                return this.ecoTripSpeedThresholdField;
            }
            set {
                this.ecoTripSpeedThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string EcoTripHarshAccelerationThreshold {
            get {
                return this.ecoTripHarshAccelerationThresholdField;
            }
            set {
                this.ecoTripHarshAccelerationThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string EcoTripTorqueThreshold {
            get {
                return this.ecoTripTorqueThresholdField;
            }
            set {
                this.ecoTripTorqueThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string EcoTripFuelThreshold {
            get {
                return this.ecoTripFuelThresholdField;
            }
            set {
                this.ecoTripFuelThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string EcoTripLowRpmThreshold {
            get {
                return this.ecoTripLowRpmThresholdField;
            }
            set {
                this.ecoTripLowRpmThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string EcoTripHighRpmThreshold {
            get {
                return this.ecoTripHighRpmThresholdField;
            }
            set {
                this.ecoTripHighRpmThresholdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string EcoTripLogInterval {
            get {
                return this.ecoTripLogIntervalField;
            }
            set {
                this.ecoTripLogIntervalField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleDocScanDiagnostics {
        
        private string docScanVersionField;
        
        private string docScanGreyScaleField;
        
        private string docScanLastChangeField;
        
        private string docScanPictureViewerVersionField;
        
        private string docScanPictureViewerStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DocScanVersion {
            get {
                return this.docScanVersionField;
            }
            set {
                this.docScanVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DocScanGreyScale {
            get {
                return this.docScanGreyScaleField;
            }
            set {
                this.docScanGreyScaleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DocScanLastChange {
            get {
                return this.docScanLastChangeField;
            }
            set {
                this.docScanLastChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DocScanPictureViewerVersion {
            get {
                return this.docScanPictureViewerVersionField;
            }
            set {
                this.docScanPictureViewerVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DocScanPictureViewerStatus {
            get {
                return this.docScanPictureViewerStatusField;
            }
            set {
                this.docScanPictureViewerStatusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleDigiDownloadDiagnostics {
        
        private string digiDownloadMethodField;
        
        private string digiDownloadManufacturerField;
        
        private string digiDownloadD8ProtocolField;
        
        private string digiDownloadVersionField;
        
        private string digiDownloadComportNumberField;
        
        private string digiDownloadIdentificationNumberField;
        
        private string digiDownloadLastConfirmedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DigiDownloadMethod {
            get {
                return this.digiDownloadMethodField;
            }
            set {
                this.digiDownloadMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DigiDownloadManufacturer {
            get {
                return this.digiDownloadManufacturerField;
            }
            set {
                this.digiDownloadManufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DigiDownloadD8Protocol {
            get {
                return this.digiDownloadD8ProtocolField;
            }
            set {
                this.digiDownloadD8ProtocolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DigiDownloadVersion {
            get {
                return this.digiDownloadVersionField;
            }
            set {
                this.digiDownloadVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DigiDownloadComportNumber {
            get {
                return this.digiDownloadComportNumberField;
            }
            set {
                this.digiDownloadComportNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DigiDownloadIdentificationNumber {
            get {
                return this.digiDownloadIdentificationNumberField;
            }
            set {
                this.digiDownloadIdentificationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string DigiDownloadLastConfirmed {
            get {
                return this.digiDownloadLastConfirmedField;
            }
            set {
                this.digiDownloadLastConfirmedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleConfigurationDiagnostics {
        
        private string uniqueSerialIDField;
        
        private string pincodeField;
        
        private string securityIdentifierField;
        
        private string passwordGsmDataField;
        
        private string passwordGPRSField;
        
        private string boardHWVersionField;
        
        private string versionField;
        
        private string currentRomField;
        
        private string ramHomeNumberField;
        
        private string firmwareVersionField;
        
        private string oSVersionField;
        
        private string imageVersionField;
        
        private string ePromVersionField;
        
        private string bootloaderVersionField;
        
        private string cPLDVersionField;
        
        private string iVVersionField;
        
        private string iSSubversionField;
        
        private string canVersionField;
        
        private string universalTachoInterfaceVersionField;
        
        private string bootloaderMajorMinorField;
        
        private string applicationMajorMinorField;
        
        private string compactUnitVersionField;
        
        private string planningReadConfirmationField;
        
        private string speedSourceField;
        
        private string rpmSourceField;
        
        private string pulsSettingIndicationField;
        
        private string pulsSettingValueField;
        
        private string pulsSettingMileageLastChangedField;
        
        private string pulSettingDateTimeLastChangeField;
        
        private string kmProtocolSettingField;
        
        private string vKFreeNumberField;
        
        private string vKRefuseIncomingField;
        
        private string vKRefuseCallingField;
        
        private string comPortsField;
        
        private string obcLoudnessField;
        
        private string techParamFileField;
        
        private string tachoStatusField;
        
        private string ribasVersionField;
        
        private string ribasRevvingWarningField;
        
        private string ribasRevvingMaxField;
        
        private string ribasIdlingWarningField;
        
        private string ribasIdlingMaxField;
        
        private string ribasBrakingWarningField;
        
        private string ribasBrakingMaxField;
        
        private string ribasAccelerationWarningField;
        
        private string ribasAccelerationMaxField;
        
        private string ribasSpeedWarningField;
        
        private string ribasSpeedMaxField;
        
        private string planningCleaningVersionField;
        
        private string planningCleaningTimeoutNotCheckedOffField;
        
        private string planningCleaningTimeoutcheckedOffField;
        
        private string popupGeofencingAlarmsVersionField;
        
        private string popupGeofencingAlarmsStatusField;
        
        private string popupTextMessagesVersionField;
        
        private string popupTextMessagesStatusField;
        
        private string loginManagerVersionField;
        
        private string loginManagerTimeoutField;
        
        private string tCGFormatVersionField;
        
        private string tCGSameIpAsFtpField;
        
        private string tCGIpField;
        
        private string agrNumberField;
        
        private string temperaturTopbarVersionField;
        
        private string temperatureTopbarStatusField;
        
        private string sendDocumentsVersionField;
        
        private string sendDocumentsStatusField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UniqueSerialID {
            get {
                return this.uniqueSerialIDField;
            }
            set {
                this.uniqueSerialIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Pincode {
            get {
                return this.pincodeField;
            }
            set {
                this.pincodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SecurityIdentifier {
            get {
                return this.securityIdentifierField;
            }
            set {
                this.securityIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PasswordGsmData {
            get {
                return this.passwordGsmDataField;
            }
            set {
                this.passwordGsmDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string PasswordGPRS {
            get {
                return this.passwordGPRSField;
            }
            set {
                this.passwordGPRSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string BoardHWVersion {
            get {
                return this.boardHWVersionField;
            }
            set {
                this.boardHWVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CurrentRom {
            get {
                return this.currentRomField;
            }
            set {
                this.currentRomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string RamHomeNumber {
            get {
                return this.ramHomeNumberField;
            }
            set {
                this.ramHomeNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string FirmwareVersion {
            get {
                return this.firmwareVersionField;
            }
            set {
                this.firmwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string OSVersion {
            get {
                return this.oSVersionField;
            }
            set {
                this.oSVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string ImageVersion {
            get {
                return this.imageVersionField;
            }
            set {
                this.imageVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string EPromVersion {
            get {
                return this.ePromVersionField;
            }
            set {
                this.ePromVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string BootloaderVersion {
            get {
                return this.bootloaderVersionField;
            }
            set {
                this.bootloaderVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CPLDVersion {
            get {
                return this.cPLDVersionField;
            }
            set {
                this.cPLDVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string IVVersion {
            get {
                return this.iVVersionField;
            }
            set {
                this.iVVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string ISSubversion {
            get {
                return this.iSSubversionField;
            }
            set {
                this.iSSubversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string CanVersion {
            get {
                return this.canVersionField;
            }
            set {
                this.canVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string UniversalTachoInterfaceVersion {
            get {
                return this.universalTachoInterfaceVersionField;
            }
            set {
                this.universalTachoInterfaceVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string BootloaderMajorMinor {
            get {
                return this.bootloaderMajorMinorField;
            }
            set {
                this.bootloaderMajorMinorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string ApplicationMajorMinor {
            get {
                return this.applicationMajorMinorField;
            }
            set {
                this.applicationMajorMinorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string CompactUnitVersion {
            get {
                return this.compactUnitVersionField;
            }
            set {
                this.compactUnitVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string PlanningReadConfirmation {
            get {
                return this.planningReadConfirmationField;
            }
            set {
                this.planningReadConfirmationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string SpeedSource {
            get {
                return this.speedSourceField;
            }
            set {
                this.speedSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string RpmSource {
            get {
                return this.rpmSourceField;
            }
            set {
                this.rpmSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string PulsSettingIndication {
            get {
                return this.pulsSettingIndicationField;
            }
            set {
                this.pulsSettingIndicationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string PulsSettingValue {
            get {
                return this.pulsSettingValueField;
            }
            set {
                this.pulsSettingValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string PulsSettingMileageLastChanged {
            get {
                return this.pulsSettingMileageLastChangedField;
            }
            set {
                this.pulsSettingMileageLastChangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string PulSettingDateTimeLastChange {
            get {
                return this.pulSettingDateTimeLastChangeField;
            }
            set {
                this.pulSettingDateTimeLastChangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string KmProtocolSetting {
            get {
                return this.kmProtocolSettingField;
            }
            set {
                this.kmProtocolSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string VKFreeNumber {
            get {
                return this.vKFreeNumberField;
            }
            set {
                this.vKFreeNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string VKRefuseIncoming {
            get {
                return this.vKRefuseIncomingField;
            }
            set {
                this.vKRefuseIncomingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string VKRefuseCalling {
            get {
                return this.vKRefuseCallingField;
            }
            set {
                this.vKRefuseCallingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string ComPorts {
            get {
                return this.comPortsField;
            }
            set {
                this.comPortsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string ObcLoudness {
            get {
                return this.obcLoudnessField;
            }
            set {
                this.obcLoudnessField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string TechParamFile {
            get {
                return this.techParamFileField;
            }
            set {
                this.techParamFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string TachoStatus {
            get {
                return this.tachoStatusField;
            }
            set {
                this.tachoStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string RibasVersion {
            get {
                return this.ribasVersionField;
            }
            set {
                this.ribasVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string RibasRevvingWarning {
            get {
                return this.ribasRevvingWarningField;
            }
            set {
                this.ribasRevvingWarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string RibasRevvingMax {
            get {
                return this.ribasRevvingMaxField;
            }
            set {
                this.ribasRevvingMaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string RibasIdlingWarning {
            get {
                return this.ribasIdlingWarningField;
            }
            set {
                this.ribasIdlingWarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string RibasIdlingMax {
            get {
                return this.ribasIdlingMaxField;
            }
            set {
                this.ribasIdlingMaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string RibasBrakingWarning {
            get {
                return this.ribasBrakingWarningField;
            }
            set {
                this.ribasBrakingWarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string RibasBrakingMax {
            get {
                return this.ribasBrakingMaxField;
            }
            set {
                this.ribasBrakingMaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string RibasAccelerationWarning {
            get {
                return this.ribasAccelerationWarningField;
            }
            set {
                this.ribasAccelerationWarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string RibasAccelerationMax {
            get {
                return this.ribasAccelerationMaxField;
            }
            set {
                this.ribasAccelerationMaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string RibasSpeedWarning {
            get {
                return this.ribasSpeedWarningField;
            }
            set {
                this.ribasSpeedWarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string RibasSpeedMax {
            get {
                return this.ribasSpeedMaxField;
            }
            set {
                this.ribasSpeedMaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string PlanningCleaningVersion {
            get {
                return this.planningCleaningVersionField;
            }
            set {
                this.planningCleaningVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string PlanningCleaningTimeoutNotCheckedOff {
            get {
                return this.planningCleaningTimeoutNotCheckedOffField;
            }
            set {
                this.planningCleaningTimeoutNotCheckedOffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string PlanningCleaningTimeoutcheckedOff {
            get {
                return this.planningCleaningTimeoutcheckedOffField;
            }
            set {
                this.planningCleaningTimeoutcheckedOffField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string PopupGeofencingAlarmsVersion {
            get {
                return this.popupGeofencingAlarmsVersionField;
            }
            set {
                this.popupGeofencingAlarmsVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string PopupGeofencingAlarmsStatus {
            get {
                return this.popupGeofencingAlarmsStatusField;
            }
            set {
                this.popupGeofencingAlarmsStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string PopupTextMessagesVersion {
            get {
                return this.popupTextMessagesVersionField;
            }
            set {
                this.popupTextMessagesVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public string PopupTextMessagesStatus {
            get {
                return this.popupTextMessagesStatusField;
            }
            set {
                this.popupTextMessagesStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public string LoginManagerVersion {
            get {
                return this.loginManagerVersionField;
            }
            set {
                this.loginManagerVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public string LoginManagerTimeout {
            get {
                return this.loginManagerTimeoutField;
            }
            set {
                this.loginManagerTimeoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public string TCGFormatVersion {
            get {
                return this.tCGFormatVersionField;
            }
            set {
                this.tCGFormatVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public string TCGSameIpAsFtp {
            get {
                return this.tCGSameIpAsFtpField;
            }
            set {
                this.tCGSameIpAsFtpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public string TCGIp {
            get {
                return this.tCGIpField;
            }
            set {
                this.tCGIpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public string AgrNumber {
            get {
                return this.agrNumberField;
            }
            set {
                this.agrNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=61)]
        public string TemperaturTopbarVersion {
            get {
                return this.temperaturTopbarVersionField;
            }
            set {
                this.temperaturTopbarVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=62)]
        public string TemperatureTopbarStatus {
            get {
                return this.temperatureTopbarStatusField;
            }
            set {
                this.temperatureTopbarStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=63)]
        public string SendDocumentsVersion {
            get {
                return this.sendDocumentsVersionField;
            }
            set {
                this.sendDocumentsVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=64)]
        public string SendDocumentsStatus {
            get {
                return this.sendDocumentsStatusField;
            }
            set {
                this.sendDocumentsStatusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleCommunicationDiagnostics {
        
        private string typeComField;
        
        private string gsmBaseNumberField;
        
        private string gsmCenterNumberField;
        
        private string gsmDataNumberField;
        
        private string iMEINumberField;
        
        private string iMSISimNumberField;
        
        private string ftpIpAddressField;
        
        private string gsmBearerDataField;
        
        private string passwordGSMDataField;
        
        private string gsmUserDataField;
        
        private string gsmModemManufacturerField;
        
        private string gsmModemFirmwareVersionField;
        
        private string gsmModemTypeField;
        
        private string ftpIpGsmDataField;
        
        private string ftpPortGsmDataField;
        
        private string comReconnectionTimerNoRoamingField;
        
        private string comReconnectionTimerRoamingField;
        
        private string comRoamingField;
        
        private string comSMSBackupTimerField;
        
        private string comSMSBackupField;
        
        private string smsSOSNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TypeCom {
            get {
                return this.typeComField;
            }
            set {
                this.typeComField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string GsmBaseNumber {
            get {
                return this.gsmBaseNumberField;
            }
            set {
                this.gsmBaseNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string GsmCenterNumber {
            get {
                return this.gsmCenterNumberField;
            }
            set {
                this.gsmCenterNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string GsmDataNumber {
            get {
                return this.gsmDataNumberField;
            }
            set {
                this.gsmDataNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string IMEINumber {
            get {
                return this.iMEINumberField;
            }
            set {
                this.iMEINumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string IMSISimNumber {
            get {
                return this.iMSISimNumberField;
            }
            set {
                this.iMSISimNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string FtpIpAddress {
            get {
                return this.ftpIpAddressField;
            }
            set {
                this.ftpIpAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string GsmBearerData {
            get {
                return this.gsmBearerDataField;
            }
            set {
                this.gsmBearerDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string PasswordGSMData {
            get {
                return this.passwordGSMDataField;
            }
            set {
                this.passwordGSMDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string GsmUserData {
            get {
                return this.gsmUserDataField;
            }
            set {
                this.gsmUserDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string GsmModemManufacturer {
            get {
                return this.gsmModemManufacturerField;
            }
            set {
                this.gsmModemManufacturerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string GsmModemFirmwareVersion {
            get {
                return this.gsmModemFirmwareVersionField;
            }
            set {
                this.gsmModemFirmwareVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string GsmModemType {
            get {
                return this.gsmModemTypeField;
            }
            set {
                this.gsmModemTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string FtpIpGsmData {
            get {
                return this.ftpIpGsmDataField;
            }
            set {
                this.ftpIpGsmDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string FtpPortGsmData {
            get {
                return this.ftpPortGsmDataField;
            }
            set {
                this.ftpPortGsmDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ComReconnectionTimerNoRoaming {
            get {
                return this.comReconnectionTimerNoRoamingField;
            }
            set {
                this.comReconnectionTimerNoRoamingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string ComReconnectionTimerRoaming {
            get {
                return this.comReconnectionTimerRoamingField;
            }
            set {
                this.comReconnectionTimerRoamingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string ComRoaming {
            get {
                return this.comRoamingField;
            }
            set {
                this.comRoamingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ComSMSBackupTimer {
            get {
                return this.comSMSBackupTimerField;
            }
            set {
                this.comSMSBackupTimerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string ComSMSBackup {
            get {
                return this.comSMSBackupField;
            }
            set {
                this.comSMSBackupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string SmsSOSNumber {
            get {
                return this.smsSOSNumberField;
            }
            set {
                this.smsSOSNumberField = value;
            }
        }
    }
}
#pragma warning restore 1591
