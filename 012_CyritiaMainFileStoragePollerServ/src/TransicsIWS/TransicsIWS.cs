namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityReportDetailItem_With_Remark_Info))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityReportItem_With_Remark_Info {
        
        private long idField;
        
        private CodeInfo workingCodeField;
        
        private IdentifierVehicleResult vehicleField;
        
        private IdentifierVehicleResult trailerField;
        
        private string trailer_ExternalField;
        
        private IdentifierPerson driverField;
        
        private IdentifierPerson coDriverField;
        
        private System.DateTime beginDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private int kmBeginField;
        
        private int kmEndField;
        
        private double consumptionField;
        
        private enumLoadedStatus loadedStatusField;
        
        private ActivityInfo activityField;
        
        private System.Nullable<double> speedAvgField;
        
        private string referenceField;
        
        private PlaceIdentifier placeField;
        
        private TripIdentifier tripField;
        
        private PositionResult positionField;
        
        private ActivityRemark[] remarksField;
        
        private System.DateTime modificationDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeInfo WorkingCode {
            get {
                return this.workingCodeField;
            }
            set {
                this.workingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IdentifierVehicleResult Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IdentifierVehicleResult Trailer {
            get {
                return this.trailerField;
            }
            set {
                this.trailerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Trailer_External {
            get {
                return this.trailer_ExternalField;
            }
            set {
                this.trailer_ExternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public IdentifierPerson Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public IdentifierPerson CoDriver {
            get {
                return this.coDriverField;
            }
            set {
                this.coDriverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int KmBegin {
            get {
                return this.kmBeginField;
            }
            set {
                this.kmBeginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int KmEnd {
            get {
                return this.kmEndField;
            }
            set {
                this.kmEndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double Consumption {
            get {
                return this.consumptionField;
            }
            set {
                this.consumptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public enumLoadedStatus LoadedStatus {
            get {
                return this.loadedStatusField;
            }
            set {
                this.loadedStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ActivityInfo Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<double> SpeedAvg {
            get {
                return this.speedAvgField;
            }
            set {
                this.speedAvgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public PlaceIdentifier Place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public TripIdentifier Trip {
            get {
                return this.tripField;
            }
            set {
                this.tripField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public PositionResult Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        public ActivityRemark[] Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public System.DateTime ModificationDate {
            get {
                return this.modificationDateField;
            }
            set {
                this.modificationDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityReportDetailItem_With_Remark_Info : ActivityReportItem_With_Remark_Info {
        
        private PathResult[] pathInfoDetailField;
        
        private string pathInfoSummaryField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public PathResult[] PathInfoDetail {
            get {
                return this.pathInfoDetailField;
            }
            set {
                this.pathInfoDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PathInfoSummary {
            get {
                return this.pathInfoSummaryField;
            }
            set {
                this.pathInfoSummaryField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityReportDetailItem))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityReportItem {
        
        private long idField;
        
        private CodeInfo workingCodeField;
        
        private IdentifierVehicleResult vehicleField;
        
        private IdentifierVehicleResult trailerField;
        
        private string trailer_ExternalField;
        
        private IdentifierPerson driverField;
        
        private IdentifierPerson coDriverField;
        
        private System.DateTime beginDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private int kmBeginField;
        
        private int kmEndField;
        
        private double consumptionField;
        
        private enumLoadedStatus loadedStatusField;
        
        private ActivityInfo activityField;
        
        private System.Nullable<double> speedAvgField;
        
        private string referenceField;
        
        private PlaceIdentifier placeField;
        
        private TripIdentifier tripField;
        
        private PositionResult positionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public CodeInfo WorkingCode {
            get {
                return this.workingCodeField;
            }
            set {
                this.workingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public IdentifierVehicleResult Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public IdentifierVehicleResult Trailer {
            get {
                return this.trailerField;
            }
            set {
                this.trailerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Trailer_External {
            get {
                return this.trailer_ExternalField;
            }
            set {
                this.trailer_ExternalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public IdentifierPerson Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public IdentifierPerson CoDriver {
            get {
                return this.coDriverField;
            }
            set {
                this.coDriverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public System.DateTime BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int KmBegin {
            get {
                return this.kmBeginField;
            }
            set {
                this.kmBeginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int KmEnd {
            get {
                return this.kmEndField;
            }
            set {
                this.kmEndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double Consumption {
            get {
                return this.consumptionField;
            }
            set {
                this.consumptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public enumLoadedStatus LoadedStatus {
            get {
                return this.loadedStatusField;
            }
            set {
                this.loadedStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ActivityInfo Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<double> SpeedAvg {
            get {
                return this.speedAvgField;
            }
            set {
                this.speedAvgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public PlaceIdentifier Place {
            get {
                return this.placeField;
            }
            set {
                this.placeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public TripIdentifier Trip {
            get {
                return this.tripField;
            }
            set {
                this.tripField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public PositionResult Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityReportDetailItem : ActivityReportItem {
        
        private PathResult[] pathInfoDetailField;
        
        private string pathInfoSummaryField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public PathResult[] PathInfoDetail {
            get {
                return this.pathInfoDetailField;
            }
            set {
                this.pathInfoDetailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PathInfoSummary {
            get {
                return this.pathInfoSummaryField;
            }
            set {
                this.pathInfoSummaryField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityReportSelectionDetail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityReportSelection_With_Remark_Info))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityReportSelectionDetail_With_Remark_Info))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityReportSelection {
        
        private Identifier[] driversField;
        
        private IdentifierVehicle[] vehiclesField;
        
        private Activity[] activitiesField;
        
        private DateTimeRangeSelection dateTimeRangeSelectionField;
        
        private DateTimeSelection dateTimeSelectionField;
        
        private System.Nullable<bool> excludeCodriverField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Identifier[] Drivers {
            get {
                return this.driversField;
            }
            set {
                this.driversField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public IdentifierVehicle[] Vehicles {
            get {
                return this.vehiclesField;
            }
            set {
                this.vehiclesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public Activity[] Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DateTimeRangeSelection DateTimeRangeSelection {
            get {
                return this.dateTimeRangeSelectionField;
            }
            set {
                this.dateTimeRangeSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DateTimeSelection DateTimeSelection {
            get {
                return this.dateTimeSelectionField;
            }
            set {
                this.dateTimeSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> ExcludeCodriver {
            get {
                return this.excludeCodriverField;
            }
            set {
                this.excludeCodriverField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityReportSelectionDetail : ActivityReportSelection {
        
        private enumPathInfoReturnType pathInfoReturnTypeField;
        
        private ActivityReportPathDetailSelection pathInfoDetailSelectionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public enumPathInfoReturnType PathInfoReturnType {
            get {
                return this.pathInfoReturnTypeField;
            }
            set {
                this.pathInfoReturnTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ActivityReportPathDetailSelection PathInfoDetailSelection {
            get {
                return this.pathInfoDetailSelectionField;
            }
            set {
                this.pathInfoDetailSelectionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityReportSelectionDetail_With_Remark_Info))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityReportSelection_With_Remark_Info : ActivityReportSelection {
        
        private System.Nullable<bool> includeRemarksField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<bool> IncludeRemarks {
            get {
                return this.includeRemarksField;
            }
            set {
                this.includeRemarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityReportSelectionDetail_With_Remark_Info : ActivityReportSelection_With_Remark_Info {
        
        private enumPathInfoReturnType pathInfoReturnTypeField;
        
        private ActivityReportPathDetailSelection pathInfoDetailSelectionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public enumPathInfoReturnType PathInfoReturnType {
            get {
                return this.pathInfoReturnTypeField;
            }
            set {
                this.pathInfoReturnTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ActivityReportPathDetailSelection PathInfoDetailSelection {
            get {
                return this.pathInfoDetailSelectionField;
            }
            set {
                this.pathInfoDetailSelectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ScannedDocumentSelection {
        
        private int scanIDField;
        
        private System.Nullable<int> pageNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ScanID {
            get {
                return this.scanIDField;
            }
            set {
                this.scanIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> PageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ScannedDocumentsSelection {
        
        private System.Nullable<int> scanIDField;
        
        private DateTimeSelection selectionFromTodayField;
        
        private DateTimeRangeSelection selectionDateRangeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> ScanID {
            get {
                return this.scanIDField;
            }
            set {
                this.scanIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DateTimeSelection SelectionFromToday {
            get {
                return this.selectionFromTodayField;
            }
            set {
                this.selectionFromTodayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DateTimeRangeSelection SelectionDateRange {
            get {
                return this.selectionDateRangeField;
            }
            set {
                this.selectionDateRangeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityVersionResult {
        
        private System.Nullable<int> versionField;
        
        private ActivityInfo[] activitiesField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<int> Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public ActivityInfo[] Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivitySelection {
        
        private int[] versionsField;
        
        private System.Nullable<bool> includeQuestionPathField;
        
        private System.Nullable<bool> includeCompensationCodesField;
        
        private System.Nullable<bool> includeTreatmentCodesField;
        
        private System.Nullable<bool> includePalletCodesField;
        
        private System.Nullable<bool> includeExtraInfoCodesField;
        
        private System.Nullable<bool> includeAnomalyCodesField;
        
        private System.Nullable<bool> includeCostCodesField;
        
        private System.Nullable<bool> includeDataTypesField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public int[] Versions {
            get {
                return this.versionsField;
            }
            set {
                this.versionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<bool> IncludeQuestionPath {
            get {
                return this.includeQuestionPathField;
            }
            set {
                this.includeQuestionPathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<bool> IncludeCompensationCodes {
            get {
                return this.includeCompensationCodesField;
            }
            set {
                this.includeCompensationCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> IncludeTreatmentCodes {
            get {
                return this.includeTreatmentCodesField;
            }
            set {
                this.includeTreatmentCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> IncludePalletCodes {
            get {
                return this.includePalletCodesField;
            }
            set {
                this.includePalletCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> IncludeExtraInfoCodes {
            get {
                return this.includeExtraInfoCodesField;
            }
            set {
                this.includeExtraInfoCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> IncludeAnomalyCodes {
            get {
                return this.includeAnomalyCodesField;
            }
            set {
                this.includeAnomalyCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> IncludeCostCodes {
            get {
                return this.includeCostCodesField;
            }
            set {
                this.includeCostCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<bool> IncludeDataTypes {
            get {
                return this.includeDataTypesField;
            }
            set {
                this.includeDataTypesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ServiceTimeTachoDetail_V2 {
        
        private System.DateTime beginDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private int kmsEndField;
        
        private int kmsStartField;
        
        private System.Nullable<System.DateTime> readOutDateField;
        
        private IdentifierPerson driverField;
        
        private IdentifierVehicleResult vehicleField;
        
        private CodeInfo workingCodeField;
        
        private PositionResult positionField;
        
        private bool isCoDriverField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int KmsEnd {
            get {
                return this.kmsEndField;
            }
            set {
                this.kmsEndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int KmsStart {
            get {
                return this.kmsStartField;
            }
            set {
                this.kmsStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> ReadOutDate {
            get {
                return this.readOutDateField;
            }
            set {
                this.readOutDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public IdentifierPerson Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public IdentifierVehicleResult Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CodeInfo WorkingCode {
            get {
                return this.workingCodeField;
            }
            set {
                this.workingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public PositionResult Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool IsCoDriver {
            get {
                return this.isCoDriverField;
            }
            set {
                this.isCoDriverField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ServiceTimesSelection_V2 {
        
        private Identifier[] driversField;
        
        private DateTimeRangeSelection dateTimeRangeSelectionField;
        
        private DateTimeSelection dateTimeSelectionField;
        
        private System.Nullable<bool> includeCoDriversField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Identifier[] Drivers {
            get {
                return this.driversField;
            }
            set {
                this.driversField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DateTimeRangeSelection DateTimeRangeSelection {
            get {
                return this.dateTimeRangeSelectionField;
            }
            set {
                this.dateTimeRangeSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DateTimeSelection DateTimeSelection {
            get {
                return this.dateTimeSelectionField;
            }
            set {
                this.dateTimeSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> IncludeCoDrivers {
            get {
                return this.includeCoDriversField;
            }
            set {
                this.includeCoDriversField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ServiceTimeTachoDetail {
        
        private System.DateTime beginDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private int kmsEndField;
        
        private int kmsStartField;
        
        private System.Nullable<System.DateTime> readOutDateField;
        
        private IdentifierPerson driverField;
        
        private IdentifierVehicleResult vehicleField;
        
        private CodeInfo workingCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int KmsEnd {
            get {
                return this.kmsEndField;
            }
            set {
                this.kmsEndField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int KmsStart {
            get {
                return this.kmsStartField;
            }
            set {
                this.kmsStartField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> ReadOutDate {
            get {
                return this.readOutDateField;
            }
            set {
                this.readOutDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public IdentifierPerson Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public IdentifierVehicleResult Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CodeInfo WorkingCode {
            get {
                return this.workingCodeField;
            }
            set {
                this.workingCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ServiceTimesSelection {
        
        private Identifier[] driversField;
        
        private DateTimeRangeSelection dateTimeRangeSelectionField;
        
        private DateTimeSelection dateTimeSelectionField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Identifier[] Drivers {
            get {
                return this.driversField;
            }
            set {
                this.driversField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DateTimeRangeSelection DateTimeRangeSelection {
            get {
                return this.dateTimeRangeSelectionField;
            }
            set {
                this.dateTimeRangeSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DateTimeSelection DateTimeSelection {
            get {
                return this.dateTimeSelectionField;
            }
            set {
                this.dateTimeSelectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class PositionSelection {
        
        private Identifier[] driversField;
        
        private IdentifierVehicle[] vehiclesField;
        
        private IdentifierVehicle[] trailersField;
        
        private DateTimeRangeSelection dateTimeRangeSelectionField;
        
        private DateTimeSelection dateTimeSelectionField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Identifier[] Drivers {
            get {
                return this.driversField;
            }
            set {
                this.driversField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public IdentifierVehicle[] Vehicles {
            get {
                return this.vehiclesField;
            }
            set {
                this.vehiclesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public IdentifierVehicle[] Trailers {
            get {
                return this.trailersField;
            }
            set {
                this.trailersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DateTimeRangeSelection DateTimeRangeSelection {
            get {
                return this.dateTimeRangeSelectionField;
            }
            set {
                this.dateTimeRangeSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DateTimeSelection DateTimeSelection {
            get {
                return this.dateTimeSelectionField;
            }
            set {
                this.dateTimeSelectionField = value;
            }
        }
    }
}
