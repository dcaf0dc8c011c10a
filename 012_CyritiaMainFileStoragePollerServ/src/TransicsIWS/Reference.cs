namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleSelection_With_NextStop_Info))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleSelection_With_NextStop_Info_And_VehicleProfile))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleSelection {
        
        private DateTimeRangeSelection dateTimeRangeField;
        
        private DateTimeSelection selectionFromTodayField;
        
        private IdentifierVehicle[] identifiersField;
        
        private bool? includePictureField;
        
        private bool? includeSiteField;
        
        private bool? includeEngineInfoField;
        
        private bool? includeTechnicalInfoField;
        
        private bool? includeLoadInfoField;
        
        private bool? includeComfortInfoField;
        
        private bool? includePositionField;
        
        private bool? includeActivityField;
        
        private bool? includeDriversField;
        
        private bool? includeObcInfoField;
        
        private bool? includeETAInfoField;
        
        private bool? includeTemperatureInfoField;
        
        private bool? includeInfoFieldsField;
        
        private bool? includeUpdateDatesField;
        
        private bool? includeCostInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DateTimeRangeSelection DateTimeRange {
            get {
                return this.dateTimeRangeField;
            }
            set {
                this.dateTimeRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DateTimeSelection SelectionFromToday {
            get {
                return this.selectionFromTodayField;
            }
            set {
                this.selectionFromTodayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public IdentifierVehicle[] Identifiers {
            get {
                return this.identifiersField;
            }
            set {
                this.identifiersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public bool? IncludePicture {
            get {
                return this.includePictureField;
            }
            set {
                this.includePictureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public bool? IncludeSite {
            get {
                return this.includeSiteField;
            }
            set {
                this.includeSiteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public bool? IncludeEngineInfo {
            get {
                return this.includeEngineInfoField;
            }
            set {
                this.includeEngineInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public bool? IncludeTechnicalInfo {
            get {
                return this.includeTechnicalInfoField;
            }
            set {
                this.includeTechnicalInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public bool? IncludeLoadInfo {
            get {
                return this.includeLoadInfoField;
            }
            set {
                this.includeLoadInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public bool? IncludeComfortInfo {
            get {
                return this.includeComfortInfoField;
            }
            set {
                this.includeComfortInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public bool? IncludePosition {
            get {
                return this.includePositionField;
            }
            set {
                this.includePositionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public bool? IncludeActivity {
            get {
                return this.includeActivityField;
            }
            set {
                this.includeActivityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public bool? IncludeDrivers {
            get {
                return this.includeDriversField;
            }
            set {
                this.includeDriversField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public bool? IncludeObcInfo {
            get {
                return this.includeObcInfoField;
            }
            set {
                this.includeObcInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public bool? IncludeETAInfo {
            get {
                return this.includeETAInfoField;
            }
            set {
                this.includeETAInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public bool? IncludeTemperatureInfo {
            get {
                return this.includeTemperatureInfoField;
            }
            set {
                this.includeTemperatureInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public bool? IncludeInfoFields {
            get {
                return this.includeInfoFieldsField;
            }
            set {
                this.includeInfoFieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public bool? IncludeUpdateDates {
            get {
                return this.includeUpdateDatesField;
            }
            set {
                this.includeUpdateDatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public bool? IncludeCostInfo {
            get {
                return this.includeCostInfoField;
            }
            set {
                this.includeCostInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleSelection_With_NextStop_Info_And_VehicleProfile))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleSelection_With_NextStop_Info : VehicleSelection {
        
        private bool? includeNextStopInfoField;
        
        private bool? excludeInactiveField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public bool? IncludeNextStopInfo {
            get {
                return this.includeNextStopInfoField;
            }
            set {
                this.includeNextStopInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public bool? ExcludeInactive {
            get {
                return this.excludeInactiveField;
            }
            set {
                this.excludeInactiveField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class VehicleSelection_With_NextStop_Info_And_VehicleProfile : VehicleSelection_With_NextStop_Info {
        
        private bool? includeVehicleProfileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public bool? IncludeVehicleProfile {
            get {
                return this.includeVehicleProfileField;
            }
            set {
                this.includeVehicleProfileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class IdentifierFile {
        
        private enumIdentifierFileType identifierFileTypeField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public enumIdentifierFileType IdentifierFileType {
            get {
                return this.identifierFileTypeField;
            }
            set {
                this.identifierFileTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class FileInfo {
        
        private string fileBase64Field;
        
        private string fileNameField;
        
        private string commentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FileBase64 {
            get {
                return this.fileBase64Field;
            }
            set {
                this.fileBase64Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class FileSend {
        
        private FileInfo fileField;
        
        private IdentifierVehicle[] vehiclesField;
        
        private Identifier[] driversField;
        
        private IdentifierFile existingFileField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public FileInfo File {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public IdentifierVehicle[] Vehicles {
            get {
                return this.vehiclesField;
            }
            set {
                this.vehiclesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public Identifier[] Drivers {
            get {
                return this.driversField;
            }
            set {
                this.driversField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IdentifierFile ExistingFile {
            get {
                return this.existingFileField;
            }
            set {
                this.existingFileField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StreetInfoResult))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class StreetInfo {
        
        private string cityField;
        
        private string postalCodeField;
        
        private string countryCodeField;
        
        private string streetField;
        
        private string numberField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class StreetInfoResult : StreetInfo {
        
        private double longitudeField;
        
        private double latitudeField;
        
        private bool streetLevelField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool StreetLevel {
            get {
                return this.streetLevelField;
            }
            set {
                this.streetLevelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class PositionRangeSelection {
        
        private Position positionField;
        
        private StreetInfo addressField;

        private double? kmsAroundField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Position Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public StreetInfo Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public double? KmsAround {
            get {
                return this.kmsAroundField;
            }
            set {
                this.kmsAroundField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class PalletReportSelection {
        
        private DateTimeRangeSelection dateTimeRangeField;
        
        private Identifier[] driversField;
        
        private IdentifierVehicle[] vehiclesField;
        
        private string tripIDField;
        
        private string placeIDField;
        
        private PositionRangeSelection positionRangeField;
        
        private bool? includePositionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DateTimeRangeSelection DateTimeRange {
            get {
                return this.dateTimeRangeField;
            }
            set {
                this.dateTimeRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Identifier[] Drivers {
            get {
                return this.driversField;
            }
            set {
                this.driversField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public IdentifierVehicle[] Vehicles {
            get {
                return this.vehiclesField;
            }
            set {
                this.vehiclesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TripID {
            get {
                return this.tripIDField;
            }
            set {
                this.tripIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string PlaceID {
            get {
                return this.placeIDField;
            }
            set {
                this.placeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public PositionRangeSelection PositionRange {
            get {
                return this.positionRangeField;
            }
            set {
                this.positionRangeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public bool? IncludePosition {
            get {
                return this.includePositionField;
            }
            set {
                this.includePositionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class BorderCrossingSelection {
        
        private DateTimeRangeSelection dateTimeRangeSelectionField;
        
        private IdentifierVehicle[] vehiclesField;
        
        private Identifier[] driversField;
        
        private bool? includeTachoTimesField;
        
        private bool? includeObcTimesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DateTimeRangeSelection DateTimeRangeSelection {
            get {
                return this.dateTimeRangeSelectionField;
            }
            set {
                this.dateTimeRangeSelectionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public IdentifierVehicle[] Vehicles {
            get {
                return this.vehiclesField;
            }
            set {
                this.vehiclesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public Identifier[] Drivers {
            get {
                return this.driversField;
            }
            set {
                this.driversField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public bool? IncludeTachoTimes {
            get {
                return this.includeTachoTimesField;
            }
            set {
                this.includeTachoTimesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public bool? IncludeObcTimes {
            get {
                return this.includeObcTimesField;
            }
            set {
                this.includeObcTimesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class PersonAddress {
        
        private string houseNrField;
        
        private string streetField;
        
        private string zipCodeField;
        
        private string countryCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HouseNr {
            get {
                return this.houseNrField;
            }
            set {
                this.houseNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class PersonContactInfo {
        
        private string mailboxField;
        
        private string phoneField;
        
        private PersonAddress addressField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Mailbox {
            get {
                return this.mailboxField;
            }
            set {
                this.mailboxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PersonAddress Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonInsert))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersonUpdate))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public abstract partial class Person {
        
        private int? smartCardNumberField;
        
        private string personIDField;
        
        private string personExternalCodeField;
        
        private string personInternalCodeField;
        
        private string descriptionField;
        
        private bool? inactiveField;
        
        private string languageField;
        
        private string filterField;
        
        private string firstnameField;
        
        private string lastnameField;
        
        private string shortnameField;
        
        private string pictureField;
        
        private string pictureSerializedField;
        
        private PersonTechnicalInfo technicalInfoField;
        
        private PersonPrivateInfo privateInfoField;
        
        private PersonContactInfo contactInfoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? SmartCardNumber {
            get {
                return this.smartCardNumberField;
            }
            set {
                this.smartCardNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PersonID {
            get {
                return this.personIDField;
            }
            set {
                this.personIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PersonExternalCode {
            get {
                return this.personExternalCodeField;
            }
            set {
                this.personExternalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PersonInternalCode {
            get {
                return this.personInternalCodeField;
            }
            set {
                this.personInternalCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public bool? Inactive {
            get {
                return this.inactiveField;
            }
            set {
                this.inactiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string Lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Shortname {
            get {
                return this.shortnameField;
            }
            set {
                this.shortnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string Picture {
            get {
                return this.pictureField;
            }
            set {
                this.pictureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string PictureSerialized {
            get {
                return this.pictureSerializedField;
            }
            set {
                this.pictureSerializedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public PersonTechnicalInfo TechnicalInfo {
            get {
                return this.technicalInfoField;
            }
            set {
                this.technicalInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public PersonPrivateInfo PrivateInfo {
            get {
                return this.privateInfoField;
            }
            set {
                this.privateInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public PersonContactInfo ContactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class PersonTechnicalInfo {
        
        private enumSexType? sexTypeField;
        
        private string passwordField;
        
        private string antiTheftPasswordField;
        
        private string pincodeField;
        
        private bool? hasMedicalCertificateField;
        
        private System.DateTime? medicalCertificateField;
        
        private string pensionNrField;
        
        private string rijksregisterNrField;
        
        private string syscardNrField;
        
        private enumCivilState? civilStateField;
        
        private string driverLicenseField;
        
        private System.DateTime? driverLicenseValidField;
        
        private System.DateTime? employedField;
        
        private System.DateTime? resignedField;
        
        private bool? fuelPumpReadField;
        
        private bool? aDRCertificateField;
        
        private System.DateTime? aDRCertificateValidField;
        
        private bool? applyGeneralCardInformationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public enumSexType? SexType {
            get {
                return this.sexTypeField;
            }
            set {
                this.sexTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AntiTheftPassword {
            get {
                return this.antiTheftPasswordField;
            }
            set {
                this.antiTheftPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Pincode {
            get {
                return this.pincodeField;
            }
            set {
                this.pincodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public bool? HasMedicalCertificate {
            get {
                return this.hasMedicalCertificateField;
            }
            set {
                this.hasMedicalCertificateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.DateTime? MedicalCertificate {
            get {
                return this.medicalCertificateField;
            }
            set {
                this.medicalCertificateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string PensionNr {
            get {
                return this.pensionNrField;
            }
            set {
                this.pensionNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string RijksregisterNr {
            get {
                return this.rijksregisterNrField;
            }
            set {
                this.rijksregisterNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string SyscardNr {
            get {
                return this.syscardNrField;
            }
            set {
                this.syscardNrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public enumCivilState? CivilState {
            get {
                return this.civilStateField;
            }
            set {
                this.civilStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string DriverLicense {
            get {
                return this.driverLicenseField;
            }
            set {
                this.driverLicenseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.DateTime? DriverLicenseValid {
            get {
                return this.driverLicenseValidField;
            }
            set {
                this.driverLicenseValidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.DateTime? Employed {
            get {
                return this.employedField;
            }
            set {
                this.employedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.DateTime? Resigned {
            get {
                return this.resignedField;
            }
            set {
                this.resignedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public bool? FuelPumpRead {
            get {
                return this.fuelPumpReadField;
            }
            set {
                this.fuelPumpReadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public bool? ADRCertificate {
            get {
                return this.aDRCertificateField;
            }
            set {
                this.aDRCertificateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.DateTime? ADRCertificateValid {
            get {
                return this.aDRCertificateValidField;
            }
            set {
                this.aDRCertificateValidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public bool? ApplyGeneralCardInformation {
            get {
                return this.applyGeneralCardInformationField;
            }
            set {
                this.applyGeneralCardInformationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class PersonPrivateInfo {
        
        private System.DateTime? birthdayField;
        
        private System.DateTime? birthdaySpouseField;
        
        private int? countOfChildrenField;
        
        private string professionSpouseField;
        
        private string nameSpouseField;
        
        private string zipcodeOfBirthCityField;
        
        private string countryCodeOfBirthCityField;
        
        private string zipcodeOfBirthCitySpouseField;
        
        private string countryCodeOfBirthCitySpouseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.DateTime? Birthday {
            get {
                return this.birthdayField;
            }
            set {
                this.birthdayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.DateTime? BirthdaySpouse {
            get {
                return this.birthdaySpouseField;
            }
            set {
                this.birthdaySpouseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public int? CountOfChildren {
            get {
                return this.countOfChildrenField;
            }
            set {
                this.countOfChildrenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ProfessionSpouse {
            get {
                return this.professionSpouseField;
            }
            set {
                this.professionSpouseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string NameSpouse {
            get {
                return this.nameSpouseField;
            }
            set {
                this.nameSpouseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string ZipcodeOfBirthCity {
            get {
                return this.zipcodeOfBirthCityField;
            }
            set {
                this.zipcodeOfBirthCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CountryCodeOfBirthCity {
            get {
                return this.countryCodeOfBirthCityField;
            }
            set {
                this.countryCodeOfBirthCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ZipcodeOfBirthCitySpouse {
            get {
                return this.zipcodeOfBirthCitySpouseField;
            }
            set {
                this.zipcodeOfBirthCitySpouseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CountryCodeOfBirthCitySpouse {
            get {
                return this.countryCodeOfBirthCitySpouseField;
            }
            set {
                this.countryCodeOfBirthCitySpouseField = value;
            }
        }
    }
}
