namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityReportSelectionDetail_With_TimePeriodType_V2))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class ActivityReportSelection_With_TimePeriodType_V2 {
        
        private Identifier[] driversField;
        
        private IdentifierVehicle[] vehiclesField;
        
        private Activity[] activitiesField;
        
        private PeriodSelectionWithDateType dateTimeRangeSelectionField;
        
        private DateTimeSelection dateTimeSelectionField;
        
        private System.Nullable<bool> excludeCodriverField;
        
        private System.Nullable<bool> includeRemarksField;
        
        private bool includeRegistrationsField;
        
        private System.Nullable<bool> includeUnplannedPlanningInfoField;
        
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
        public PeriodSelectionWithDateType DateTimeRangeSelection {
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> IncludeRemarks {
            get {
                return this.includeRemarksField;
            }
            set {
                this.includeRemarksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool IncludeRegistrations {
            get {
                return this.includeRegistrationsField;
            }
            set {
                this.includeRegistrationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<bool> IncludeUnplannedPlanningInfo {
            get {
                return this.includeUnplannedPlanningInfoField;
            }
            set {
                this.includeUnplannedPlanningInfoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class ActivityReportSelectionDetail_With_TimePeriodType_V2 : ActivityReportSelection_With_TimePeriodType_V2 {
        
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(POIUpdate))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class POIInsert {
        
        private string nameField;
        
        private string streetLine1Field;
        
        private string streetLine2Field;
        
        private string streetLine3Field;
        
        private string numberField;
        
        private string pOBoxField;
        
        private string zipCodeField;
        
        private string cityField;
        
        private string countryCodeField;
        
        private Position positionField;
        
        private POIContactPerson contactPersonField;
        
        private OpeningHours openingHoursField;
        
        private string extraInformationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StreetLine1 {
            get {
                return this.streetLine1Field;
            }
            set {
                this.streetLine1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string StreetLine2 {
            get {
                return this.streetLine2Field;
            }
            set {
                this.streetLine2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string StreetLine3 {
            get {
                return this.streetLine3Field;
            }
            set {
                this.streetLine3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string POBox {
            get {
                return this.pOBoxField;
            }
            set {
                this.pOBoxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Position Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public POIContactPerson ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public OpeningHours OpeningHours {
            get {
                return this.openingHoursField;
            }
            set {
                this.openingHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ExtraInformation {
            get {
                return this.extraInformationField;
            }
            set {
                this.extraInformationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class POIUpdate : POIInsert {
        
        private int poiIDField;
        
        private System.Nullable<bool> activeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int PoiID {
            get {
                return this.poiIDField;
            }
            set {
                this.poiIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<bool> Active {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class POISelection {
        
        private int[] poiIDsField;
        
        private string[] poiNamesField;
        
        private PositionArea pOIsNearPositionField;
        
        private System.Nullable<bool> pOIActiveField;
        
        private System.Nullable<bool> includeGroupsField;
        
        private System.Nullable<bool> includeContactPersonField;
        
        private System.Nullable<bool> includeOpeningHoursField;
        
        private System.Nullable<bool> includeExtraInformationField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public int[] PoiIDs {
            get {
                return this.poiIDsField;
            }
            set {
                this.poiIDsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public string[] PoiNames {
            get {
                return this.poiNamesField;
            }
            set {
                this.poiNamesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PositionArea POIsNearPosition {
            get {
                return this.pOIsNearPositionField;
            }
            set {
                this.pOIsNearPositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> POIActive {
            get {
                return this.pOIActiveField;
            }
            set {
                this.pOIActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> IncludeGroups {
            get {
                return this.includeGroupsField;
            }
            set {
                this.includeGroupsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<bool> IncludeContactPerson {
            get {
                return this.includeContactPersonField;
            }
            set {
                this.includeContactPersonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> IncludeOpeningHours {
            get {
                return this.includeOpeningHoursField;
            }
            set {
                this.includeOpeningHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> IncludeExtraInformation {
            get {
                return this.includeExtraInformationField;
            }
            set {
                this.includeExtraInformationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class Bounds {
        
        private Position topLeftField;
        
        private Position bottomRightField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Position TopLeft {
            get {
                return this.topLeftField;
            }
            set {
                this.topLeftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Position BottomRight {
            get {
                return this.bottomRightField;
            }
            set {
                this.bottomRightField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class MapRoute {
        
        private string routeTypeField;
        
        private object routeField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RouteType {
            get {
                return this.routeTypeField;
            }
            set {
                this.routeTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public object Route {
            get {
                return this.routeField;
            }
            set {
                this.routeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class GetMapSelection_V2 {
        
        private Identifier[] driversField;
        
        private IdentifierVehicle[] vehiclesField;
        
        private IdentifierVehicle[] trailersField;

        private IdentifierViaRoute[] viaRoutesField;
        
        private DateTimeRangeSelection dateTimeRangeSelectionField;
        
        private double zoomField;
        
        private Size sizeField;
        
        private bool includeInformationField;
        
        private bool includeAddressInformationField;
        
        private bool includeViaRouteField;
        
        private bool includeDrivenRouteField;
        
        private bool includeRouteInformationField;
        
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public IdentifierViaRoute[] ViaRoutes {
            get {
                return this.viaRoutesField;
            }
            set {
                this.viaRoutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public DateTimeRangeSelection DateTimeRangeSelection {
            get {
                return this.dateTimeRangeSelectionField;
            }
            set {
                this.dateTimeRangeSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double Zoom {
            get {
                return this.zoomField;
            }
            set {
                this.zoomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Size Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public bool IncludeInformation {
            get {
                return this.includeInformationField;
            }
            set {
                this.includeInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool IncludeAddressInformation {
            get {
                return this.includeAddressInformationField;
            }
            set {
                this.includeAddressInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public bool IncludeViaRoute {
            get {
                return this.includeViaRouteField;
            }
            set {
                this.includeViaRouteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public bool IncludeDrivenRoute {
            get {
                return this.includeDrivenRouteField;
            }
            set {
                this.includeDrivenRouteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool IncludeRouteInformation {
            get {
                return this.includeRouteInformationField;
            }
            set {
                this.includeRouteInformationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InboxInfo_V2))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class InboxInfo {
        
        private int totalMessagesField;
        
        private int readMessagesField;
        
        private int unreadMessagesField;
        
        private int treatedMessagesField;
        
        private int untreatedMessagesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int TotalMessages {
            get {
                return this.totalMessagesField;
            }
            set {
                this.totalMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int ReadMessages {
            get {
                return this.readMessagesField;
            }
            set {
                this.readMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int UnreadMessages {
            get {
                return this.unreadMessagesField;
            }
            set {
                this.unreadMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int TreatedMessages {
            get {
                return this.treatedMessagesField;
            }
            set {
                this.treatedMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int UntreatedMessages {
            get {
                return this.untreatedMessagesField;
            }
            set {
                this.untreatedMessagesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class InboxInfo_V2 : InboxInfo {
        
        private int untreatedMessagesSinceLastRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int UntreatedMessagesSinceLastRequest {
            get {
                return this.untreatedMessagesSinceLastRequestField;
            }
            set {
                this.untreatedMessagesSinceLastRequestField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class OutboxInfo {
        
        private int totalMessagesField;
        
        private int readMessagesField;
        
        private int unreadMessagesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int TotalMessages {
            get {
                return this.totalMessagesField;
            }
            set {
                this.totalMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int ReadMessages {
            get {
                return this.readMessagesField;
            }
            set {
                this.readMessagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int UnreadMessages {
            get {
                return this.unreadMessagesField;
            }
            set {
                this.unreadMessagesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class AlarmInfo {
        
        private int totalAlarmsField;
        
        private int treatedAlarmsField;
        
        private int untreatedAlarmsField;

        private int untreatedAlarmsSinceLastRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int TotalAlarms {
            get {
                return this.totalAlarmsField;
            }
            set {
                this.totalAlarmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int TreatedAlarms {
            get {
                return this.treatedAlarmsField;
            }
            set {
                this.treatedAlarmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int UntreatedAlarms {
            get {
                return this.untreatedAlarmsField;
            }
            set {
                this.untreatedAlarmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int UntreatedAlarmsSinceLastRequest {
            get {
                return this.untreatedAlarmsSinceLastRequestField;
            }
            set {
                this.untreatedAlarmsSinceLastRequestField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class MailboxInfoSelection {
        
        private int amountOfDaysField;
        
        private System.Nullable<bool> onlyVisibleAlarmPopupsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int AmountOfDays {
            get {
                return this.amountOfDaysField;
            }
            set {
                this.amountOfDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<bool> OnlyVisibleAlarmPopups {
            get {
                return this.onlyVisibleAlarmPopupsField;
            }
            set {
                this.onlyVisibleAlarmPopupsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class AlarmMessageResult_V4 {
        
        private long alarmIDField;
        
        private System.Nullable<System.DateTime> dateField;
        
        private string messageField;
        
        private string alarmMessageTypeField;
        
        private System.Nullable<enumAlarmMessageStatus> alarmMessageStatusField;
        
        private bool isTreatedField;
        
        private IdentifierVehicleResult_V2 vehicleField;
        
        private IdentifierTrailerResult trailerField;
        
        private IdentifierPerson_V2 driverField;
        
        private IdentifierPerson_V2 dispatcherField;
        
        private Position positionField;
        
        private object alarmParentField;
        
        private bool alarmVisibleField;

        private System.Nullable<System.DateTime> dateReceivedField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long AlarmID {
            get {
                return this.alarmIDField;
            }
            set {
                this.alarmIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<System.DateTime> Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string AlarmMessageType {
            get {
                return this.alarmMessageTypeField;
            }
            set {
                this.alarmMessageTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<enumAlarmMessageStatus> AlarmMessageStatus {
            get {
                return this.alarmMessageStatusField;
            }
            set {
                this.alarmMessageStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool IsTreated {
            get {
                return this.isTreatedField;
            }
            set {
                this.isTreatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public IdentifierVehicleResult_V2 Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public IdentifierTrailerResult Trailer {
            get {
                return this.trailerField;
            }
            set {
                this.trailerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public IdentifierPerson_V2 Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public IdentifierPerson_V2 Dispatcher {
            get {
                return this.dispatcherField;
            }
            set {
                this.dispatcherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public Position Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public object AlarmParent {
            get {
                return this.alarmParentField;
            }
            set {
                this.alarmParentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool AlarmVisible {
            get {
                return this.alarmVisibleField;
            }
            set {
                this.alarmVisibleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<System.DateTime> DateReceived {
            get {
                return this.dateReceivedField;
            }
            set {
                this.dateReceivedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public class ServiceTimesSelection_V3 {
        
        private Identifier[] driversField;
        
        private IdentifierVehicleExtra[] vehiclesField;
        
        private PeriodSelectionWithDateType dateTimeRangeSelectionField;
        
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
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public IdentifierVehicleExtra[] Vehicles {
            get {
                return this.vehiclesField;
            }
            set {
                this.vehiclesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PeriodSelectionWithDateType DateTimeRangeSelection {
            get {
                return this.dateTimeRangeSelectionField;
            }
            set {
                this.dateTimeRangeSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DateTimeSelection DateTimeSelection {
            get {
                return this.dateTimeSelectionField;
            }
            set {
                this.dateTimeSelectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
    public class MergedTachoServiceTimesSelection {
        
        private Identifier driverField;
        
        private DateTimeRangeSelection dateTimeRangeSelectionField;
        
        private enumTachoDataSource dataSourceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Identifier Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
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
        public enumTachoDataSource DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
    }
}
