/*
 * Plain data holders that carry planning records to and from the web service as XML through
 * XmlSerializer; every property only reads or writes its backing field, with no checks or
 * conversions. On the reading side a historical selection result holds PlanningResult entries, and
 * each of those holds TripResult trips and PlaceResult places. The v2 trip types fill the
 * Plannings arrays of the changed, released-changed and plain planning responses. On the writing
 * side, PlanningInsert derives from the abstract Planning, carries TripInsert and PlaceInsert
 * arrays, and is what the load and update requests send. A second insert tree, TripResultInsert
 * down to ProductResultInsert, tags each trip, place, job and product with a planning action.
 */
namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS {
    using System.ServiceModel;
    
    
    /// <summary>
    /// Trip record as read back, extending Trip with author, status, dates, sync and cancel state
    /// and child collections. It is the trip type nested in PlanningResult.Trips and matches
    /// TripResult_v2 member for member, except that Registrations holds Registration items rather
    /// than Registration_v2.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("TripResult", Namespace="http://transics.org")]
    public class TripResult : Cyritia.Main.FileStorage.PollerService.TransicsIWS.Trip {
        
        private string authorField;
        
        /// <summary>
        /// Unlike most scalars here this one is not nullable, so a fresh instance holds the enum's
        /// zero value and always writes a Status element; there is no way to leave it out of the
        /// XML.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningStatus statusField;
        
        /// <summary>
        /// Nullable, so a missing StartDate element leaves null rather than DateTime.MinValue,
        /// which keeps "not sent" apart from a real date.
        /// </summary>
        private System.Nullable<System.DateTime> startDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumSynchronisationStatus> externalSynchStatusField;
        
        private System.Nullable<System.DateTime> modificationDateField;
        
        private System.Nullable<int> modificationNumberField;
        
        private System.Nullable<bool> createdByDriverField;
        
        /// <summary>
        /// Array fields start out null and nothing here turns null into an empty array, so code
        /// reading a reply has to check for null before iterating.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Consultation[] consultationsField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Anomaly[] anomaliesField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.ExtraInfo[] palletInfosField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.ExtraInfo[] extraInfosField;
        
        private System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumCancelStatus> cancelStatusField;
        
        /// <summary>
        /// A single nested object rather than an array; a null value omits the element because the
        /// attribute sets no IsNullable.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Transfer transferField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceResult[] placesField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.TachoActivity[] tachoActivitiesField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Registration[] registrationsField;
        
        /// <summary>
        /// Strings carry no IsNullable flag, so a null author is left out of the XML entirely,
        /// while an empty string still produces an empty element; on reading, an absent element
        /// leaves null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <summary>
        /// With IsNullable=true a null value is written as an element marked xsi:nil instead of
        /// being dropped. A set value is written with its DateTimeKind, so a Utc value gains a
        /// trailing Z and an Unspecified one carries no offset.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <summary>
        /// No check keeps EndDate at or after StartDate; whatever pair the XML carries is stored as
        /// it arrives.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <summary>
        /// Nullable enum: null becomes a nil element and a set value is written by its member name.
        /// An integer cast into the enum that matches no declared member makes XmlSerializer throw
        /// during serialization.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumSynchronisationStatus> ExternalSynchStatus {
            get {
                return this.externalSynchStatusField;
            }
            set {
                this.externalSynchStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> ModificationDate {
            get {
                return this.modificationDateField;
            }
            set {
                this.modificationDateField = value;
            }
        }
        
        /// <summary>
        /// A nullable int with no range check; 0 or a negative number passes through unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> ModificationNumber {
            get {
                return this.modificationNumberField;
            }
            set {
                this.modificationNumberField = value;
            }
        }
        
        /// <summary>
        /// Three states survive the round trip: true, false, and null, the last coming from an
        /// absent element or one marked xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> CreatedByDriver {
            get {
                return this.createdByDriverField;
            }
            set {
                this.createdByDriverField = value;
            }
        }
        
        /// <summary>
        /// XmlArray wraps the items in a Consultations element. A null array writes no wrapper,
        /// while an empty array writes an empty one, and reading reverses this, so null and empty
        /// mean different things to a caller.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Consultation[] Consultations {
            get {
                return this.consultationsField;
            }
            set {
                this.consultationsField = value;
            }
        }
        
        /// <summary>
        /// These per-trip anomalies are separate from the message-level Anomalies arrays of the
        /// load, update and historical selection results.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Anomaly[] Anomalies {
            get {
                return this.anomaliesField;
            }
            set {
                this.anomaliesField = value;
            }
        }
        
        /// <summary>
        /// PalletInfos and ExtraInfos share the ExtraInfo item type but use separate wrappers, so
        /// the wrapper element name decides which array an entry lands in, not anything in the item
        /// itself.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.ExtraInfo[] PalletInfos {
            get {
                return this.palletInfosField;
            }
            set {
                this.palletInfosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.ExtraInfo[] ExtraInfos {
            get {
                return this.extraInfosField;
            }
            set {
                this.extraInfosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumCancelStatus> CancelStatus {
            get {
                return this.cancelStatusField;
            }
            set {
                this.cancelStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Transfer Transfer {
            get {
                return this.transferField;
            }
            set {
                this.transferField = value;
            }
        }
        
        /// <summary>
        /// Places here are full PlaceResult records, whereas TripItemResult_v2 lists places only as
        /// PlaceIdentifier references.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceResult[] Places {
            get {
                return this.placesField;
            }
            set {
                this.placesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.TachoActivity[] TachoActivities {
            get {
                return this.tachoActivitiesField;
            }
            set {
                this.tachoActivitiesField = value;
            }
        }
        
        /// <summary>
        /// This is the only member whose type differs from TripResult_v2, which uses
        /// Registration_v2, so a Registrations array from one class cannot be assigned to the
        /// other.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Registration[] Registrations {
            get {
                return this.registrationsField;
            }
            set {
                this.registrationsField = value;
            }
        }
    }
    
    /// <summary>
    /// Outbound trip that adds only a PlaceInsert array to whatever Trip declares; it is the item
    /// type of PlanningInsert.Trips.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("TripInsert", Namespace="http://transics.org")]
    public class TripInsert : Cyritia.Main.FileStorage.PollerService.TransicsIWS.Trip {
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceInsert[] placesField;
        
        /// <summary>
        /// Order restarts at 0 because ordering counts within the declaring type; XmlSerializer
        /// writes the members inherited from Trip first and then this Places wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceInsert[] Places {
            get {
                return this.placesField;
            }
            set {
                this.placesField = value;
            }
        }
    }
    
    /// <summary>
    /// Trip record returned in the Plannings arrays of the changed and released-changed responses.
    /// Its members and their Order values match TripResult, except that Registrations holds
    /// Registration_v2 items, and it is registered under its own XML type name.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("TripResult_v2", Namespace="http://transics.org")]
    public class TripResult_v2 : Cyritia.Main.FileStorage.PollerService.TransicsIWS.Trip {
        
        private string authorField;
        
        /// <summary>
        /// Non-nullable enum, as in TripResult; an instance built in code and never given a Status
        /// still serializes one holding the enum's zero value.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningStatus statusField;
        
        private System.Nullable<System.DateTime> startDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumSynchronisationStatus> externalSynchStatusField;
        
        private System.Nullable<System.DateTime> modificationDateField;
        
        private System.Nullable<int> modificationNumberField;
        
        private System.Nullable<bool> createdByDriverField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Consultation[] consultationsField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Anomaly[] anomaliesField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.ExtraInfo[] palletInfosField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.ExtraInfo[] extraInfosField;
        
        private System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumCancelStatus> cancelStatusField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Transfer transferField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceResult[] placesField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.TachoActivity[] tachoActivitiesField;
        
        /// <summary>
        /// Typed as Registration_v2, the one member that sets this class apart from TripResult.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Registration_v2[] registrationsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <summary>
        /// Round trip example: a null StartDate serializes as a nil StartDate element, and reading
        /// that element back yields null again rather than a default date.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumSynchronisationStatus> ExternalSynchStatus {
            get {
                return this.externalSynchStatusField;
            }
            set {
                this.externalSynchStatusField = value;
            }
        }
        
        /// <summary>
        /// In C#, a comparison with a null Nullable&lt;DateTime&gt; on either side returns false,
        /// so code ordering trips by ModificationDate needs its own rule for null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> ModificationDate {
            get {
                return this.modificationDateField;
            }
            set {
                this.modificationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<int> ModificationNumber {
            get {
                return this.modificationNumberField;
            }
            set {
                this.modificationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<bool> CreatedByDriver {
            get {
                return this.createdByDriverField;
            }
            set {
                this.createdByDriverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Consultation[] Consultations {
            get {
                return this.consultationsField;
            }
            set {
                this.consultationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Anomaly[] Anomalies {
            get {
                return this.anomaliesField;
            }
            set {
                this.anomaliesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.ExtraInfo[] PalletInfos {
            get {
                return this.palletInfosField;
            }
            set {
                this.palletInfosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.ExtraInfo[] ExtraInfos {
            get {
                return this.extraInfosField;
            }
            set {
                this.extraInfosField = value;
            }
        }
        
        /// <summary>
        /// Nullable, unlike Status, so a trip can come back with no cancel state at all, written as
        /// a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumCancelStatus> CancelStatus {
            get {
                return this.cancelStatusField;
            }
            set {
                this.cancelStatusField = value;
            }
        }
        
        /// <summary>
        /// A null Transfer drops the element on write, and an absent element leaves it null on
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Transfer Transfer {
            get {
                return this.transferField;
            }
            set {
                this.transferField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceResult[] Places {
            get {
                return this.placesField;
            }
            set {
                this.placesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.TachoActivity[] TachoActivities {
            get {
                return this.tachoActivitiesField;
            }
            set {
                this.tachoActivitiesField = value;
            }
        }
        
        /// <summary>
        /// Wrapper named Registrations holding Registration_v2 items; null and empty follow the
        /// same wrapper rules as the other arrays.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Registration_v2[] Registrations {
            get {
                return this.registrationsField;
            }
            set {
                this.registrationsField = value;
            }
        }
    }
    
    /// <summary>
    /// Registration entry used by both TripResult_v2 and TripItemResult_v2. It has no base type,
    /// and every scalar except the two strings is nullable, so almost any field may be absent or
    /// nil in a reply.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("Registration_v2", Namespace="http://transics.org")]
    public class Registration_v2 {
        
        /// <summary>
        /// Export and ExportDate are set independently; nothing requires ExportDate when Export is
        /// true.
        /// </summary>
        private System.Nullable<bool> exportField;
        
        private string placeInfoField;
        
        private string countryCodeField;
        
        /// <summary>
        /// Nullable double; when present it is written in the culture-independent XML number form,
        /// so 12.5 appears as 12.5 whatever the process culture is.
        /// </summary>
        private System.Nullable<double> consumptionField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Position positionField;
        
        private System.Nullable<System.DateTime> beginDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private System.Nullable<System.DateTime> exportDateField;
        
        private System.Nullable<System.DateTime> modifiedField;
        
        private System.Nullable<int> interfaceInfoField;
        
        private System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumRegistrationSource> sourceField;
        
        /// <summary>
        /// KmsBegin and kmsEnd are independent nullable ints; no code here computes a difference or
        /// checks that the end value is not below the begin value.
        /// </summary>
        private System.Nullable<int> kmsBeginField;
        
        private System.Nullable<int> kmsEndField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Activity activityField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.QuestionPathInfo_v2[] questionPathInfosField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<bool> Export {
            get {
                return this.exportField;
            }
            set {
                this.exportField = value;
            }
        }
        
        /// <summary>
        /// Free text; null omits the element and an empty string writes an empty one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PlaceInfo {
            get {
                return this.placeInfoField;
            }
            set {
                this.placeInfoField = value;
            }
        }
        
        /// <summary>
        /// No format or length check; the string is stored and written exactly as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<double> Consumption {
            get {
                return this.consumptionField;
            }
            set {
                this.consumptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Position Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <summary>
        /// BeginDate and EndDate are separate nullable dates with no ordering check between them,
        /// and each keeps its own DateTimeKind, which decides whether an offset or a Z is written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> ExportDate {
            get {
                return this.exportDateField;
            }
            set {
                this.exportDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> Modified {
            get {
                return this.modifiedField;
            }
            set {
                this.modifiedField = value;
            }
        }

        /// <summary>
        /// Stored as a plain nullable int; this class gives no meaning to particular values.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<int> InterfaceInfo {
            get {
                return this.interfaceInfoField;
            }
            set {
                this.interfaceInfoField = value;
            }
        }
        
        /// <summary>
        /// Nullable enum written by member name; an integer cast into it that matches no declared
        /// member makes serialization throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumRegistrationSource> Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<int> KmsBegin {
            get {
                return this.kmsBeginField;
            }
            set {
                this.kmsBeginField = value;
            }
        }
        
        /// <summary>
        /// The element name comes from the property name exactly as spelled, so this one is written
        /// and read as kmsEnd with a lowercase k, beside KmsBegin. Renaming the property changes
        /// the wire name unless an ElementName is added to the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<int> kmsEnd {
            get {
                return this.kmsEndField;
            }
            set {
                this.kmsEndField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Activity Activity {
            get {
                return this.activityField;
            }
            set {
                this.activityField = value;
            }
        }
        
        /// <summary>
        /// Wrapper of QuestionPathInfo_v2 entries attached to this registration; null means the
        /// wrapper was absent from the XML.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.QuestionPathInfo_v2[] QuestionPathInfos {
            get {
                return this.questionPathInfosField;
            }
            set {
                this.questionPathInfosField = value;
            }
        }
    }
    
    /// <summary>
    /// One answer record attached to a registration, holding IDs and text as strings plus two
    /// nullable scalars; nothing here links AnswerID to QuestionID beyond storing both.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("QuestionPathInfo_v2", Namespace="http://transics.org")]
    public class QuestionPathInfo_v2 {
        
        private string answerField;
        
        private System.Nullable<int> questionPathTypeField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.CodeInfo treatmentCodeField;
        
        private string descriptionField;
        
        /// <summary>
        /// Nullable bool, so an absent or nil AutoClosed stays distinct from an explicit false.
        /// </summary>
        private System.Nullable<bool> autoClosedField;
        
        private string answerIDField;
        
        private string questionIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Answer {
            get {
                return this.answerField;
            }
            set {
                this.answerField = value;
            }
        }
        
        /// <summary>
        /// An int rather than an enum, so any value is accepted and written unchanged; interpreting
        /// it is left to the caller.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> QuestionPathType {
            get {
                return this.questionPathTypeField;
            }
            set {
                this.questionPathTypeField = value;
            }
        }
        
        /// <summary>
        /// A nested CodeInfo object, dropped from the XML when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.CodeInfo TreatmentCode {
            get {
                return this.treatmentCodeField;
            }
            set {
                this.treatmentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<bool> AutoClosed {
            get {
                return this.autoClosedField;
            }
            set {
                this.autoClosedField = value;
            }
        }
        
        /// <summary>
        /// IDs are kept as strings, so an ID such as 007 keeps its leading zeros through the round
        /// trip.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string AnswerID {
            get {
                return this.answerIDField;
            }
            set {
                this.answerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string QuestionID {
            get {
                return this.questionIDField;
            }
            set {
                this.questionIDField = value;
            }
        }
    }
    
    /// <summary>
    /// Trip summary returned in the Plannings array of the plain planning response. It adds Driver
    /// and Vehicle identifiers and a TransferStatus, and lists places only by PlaceIdentifier. It
    /// leaves out the consultations, anomalies, pallet and extra info and the Transfer object that
    /// TripResult_v2 carries.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("TripItemResult_v2", Namespace="http://transics.org")]
    public class TripItemResult_v2 : Cyritia.Main.FileStorage.PollerService.TransicsIWS.Trip {
        
        /// <summary>
        /// TripResult declares no Driver or Vehicle of its own; in the historical selection those
        /// sit on the enclosing PlanningResult, while here each trip carries them directly.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierPerson driverField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierVehicleResult vehicleField;
        
        private string authorField;
        
        private System.Nullable<System.DateTime> startDateField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private System.Nullable<System.DateTime> modificationDateField;
        
        /// <summary>
        /// Status comes after the dates here (Order 6), whereas TripResult and TripResult_v2 put it
        /// at Order 1, so the element sequences differ even for the members the types share.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningStatus statusField;
        
        /// <summary>
        /// Among the trip types in this file, only this one has a transfer status; it is nullable
        /// and written as nil when unset.
        /// </summary>
        private System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumTransferStatus> transferStatusField;
        
        private System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumSynchronisationStatus> externalSynchStatusField;
        
        private System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumCancelStatus> cancelStatusField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceIdentifier[] placesField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.TachoActivity[] tachoActivitiesField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Registration_v2[] registrationsField;
        
        /// <summary>
        /// Order 0 counts within this class, so Driver is the first element written after those
        /// inherited from Trip.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierPerson Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierVehicleResult Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<System.DateTime> ModificationDate {
            get {
                return this.modificationDateField;
            }
            set {
                this.modificationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumTransferStatus> TransferStatus {
            get {
                return this.transferStatusField;
            }
            set {
                this.transferStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumSynchronisationStatus> ExternalSynchStatus {
            get {
                return this.externalSynchStatusField;
            }
            set {
                this.externalSynchStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumCancelStatus> CancelStatus {
            get {
                return this.cancelStatusField;
            }
            set {
                this.cancelStatusField = value;
            }
        }
        
        /// <summary>
        /// Only place identifiers are held here, not PlaceResult details.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceIdentifier[] Places {
            get {
                return this.placesField;
            }
            set {
                this.placesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.TachoActivity[] TachoActivities {
            get {
                return this.tachoActivitiesField;
            }
            set {
                this.tachoActivitiesField = value;
            }
        }
        
        /// <summary>
        /// Same Registration_v2 type as TripResult_v2, so code that reads registrations can work on
        /// both v2 trip kinds.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Registration_v2[] Registrations {
            get {
                return this.registrationsField;
            }
            set {
                this.registrationsField = value;
            }
        }
    }
    
    /// <summary>
    /// One driver-and-vehicle planning inside a historical selection result; trips arrive as
    /// TripResult entries and places as PlaceResult entries, in two separate arrays.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("PlanningResult", Namespace="http://transics.org")]
    public class PlanningResult {
        
        /// <summary>
        /// Typed with the result-side identifier classes IdentifierPerson and
        /// IdentifierVehicleResult, unlike the Identifier and IdentifierVehicle used by the
        /// outbound Planning.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierPerson driverField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierVehicleResult vehicleField;
        
        /// <summary>
        /// Trips and Places are siblings here, not nested; TripResult also has its own Places
        /// array, so the structure allows place data at both levels.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.TripResult[] tripsField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceResult[] placesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierPerson Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierVehicleResult Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.TripResult[] Trips {
            get {
                return this.tripsField;
            }
            set {
                this.tripsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceResult[] Places {
            get {
                return this.placesField;
            }
            set {
                this.placesField = value;
            }
        }
    }
    
    /// <summary>
    /// Top of the historical selection reply: three independent arrays for plannings, anomalies and
    /// comments, each null when its wrapper is absent. The same Anomaly and CommentHistoricalResult
    /// types appear on the load and update responses.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("GetPlanningHistoricalSelectionResult", Namespace="http://transics.org")]
    public class GetPlanningHistoricalSelectionResult {
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlanningResult[] planningsField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Anomaly[] anomaliesField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.CommentHistoricalResult[] commentsField;
        
        /// <summary>
        /// An empty Plannings wrapper yields a zero-length array, while a missing one leaves null.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlanningResult[] Plannings {
            get {
                return this.planningsField;
            }
            set {
                this.planningsField = value;
            }
        }
        
        /// <summary>
        /// Reply-level anomalies, separate from the per-trip Anomalies on TripResult and
        /// TripResult_v2.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Anomaly[] Anomalies {
            get {
                return this.anomaliesField;
            }
            set {
                this.anomaliesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.CommentHistoricalResult[] Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
    
    /// <summary>
    /// Leaf of the action-tagged insert tree: a product ID with the action to apply. It is the item
    /// type of both JobResultInsert.Products and PlaceResultInsert.Products.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("ProductResultInsert", Namespace="http://transics.org")]
    public class ProductResultInsert {
        
        private string productIdField;
        
        /// <summary>
        /// Non-nullable, so every product always carries an Action element; leaving it unset sends
        /// the enum's zero value, not an absent action.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningActionType actionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ProductId {
            get {
                return this.productIdField;
            }
            set {
                this.productIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningActionType Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
    
    /// <summary>
    /// Job entry in the action-tagged tree: its ID, its action and the products beneath it.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("JobResultInsert", Namespace="http://transics.org")]
    public class JobResultInsert {
        
        private string jobIdField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningActionType actionField;
        
        /// <summary>
        /// A null Products array writes no wrapper at all, which differs on the wire from an empty
        /// Products element.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.ProductResultInsert[] productsField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JobId {
            get {
                return this.jobIdField;
            }
            set {
                this.jobIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningActionType Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.ProductResultInsert[] Products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
    }
    
    /// <summary>
    /// Place entry holding both Jobs and a direct Products array, so a product can hang under a job
    /// or straight under the place; nothing here stops the same product ID appearing in both.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("PlaceResultInsert", Namespace="http://transics.org")]
    public class PlaceResultInsert {
        
        private string placeIDField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningActionType actionField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.JobResultInsert[] jobsField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.ProductResultInsert[] productsField;
        
        /// <summary>
        /// Element names follow the property spelling, so this one is PlaceID with a capital D,
        /// unlike the Id element of IdentifierSite.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PlaceID {
            get {
                return this.placeIDField;
            }
            set {
                this.placeIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningActionType Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.JobResultInsert[] Jobs {
            get {
                return this.jobsField;
            }
            set {
                this.jobsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.ProductResultInsert[] Products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }
    }
    
    /// <summary>
    /// Root of the action-tagged tree: a trip ID, its action and its PlaceResultInsert entries.
    /// Unlike TripInsert it does not derive from Trip.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("TripResultInsert", Namespace="http://transics.org")]
    public class TripResultInsert {
        
        private string tripIdField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningActionType actionField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceResultInsert[] placesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TripId {
            get {
                return this.tripIdField;
            }
            set {
                this.tripIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumPlanningActionType Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceResultInsert[] Places {
            get {
                return this.placesField;
            }
            set {
                this.placesField = value;
            }
        }
    }
    
    /// <summary>
    /// Abstract base for outbound plannings. XmlInclude registers PlanningInsert, so the serializer
    /// accepts it wherever Planning is declared and writes xsi:type to name it. Reading XML into a
    /// Planning needs that xsi:type, because an abstract type cannot be created. A new subclass
    /// needs its own XmlInclude here, or serializing it through a Planning-typed member fails.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlanningInsert))]
    [System.Xml.Serialization.XmlTypeAttribute("Planning", Namespace="http://transics.org")]
    public abstract class Planning {
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.Identifier driverField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierVehicle vehicleField;
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierSite siteField;
        
        /// <summary>
        /// Nullable flag; null is sent as a nil element rather than false, so "not given" stays
        /// distinct from an explicit off.
        /// </summary>
        private System.Nullable<bool> activateAutoNumberingField;
        
        /// <summary>
        /// Written with its DateTimeKind, so a Local value carries the machine's offset; converting
        /// before assignment decides which instant the receiver sees.
        /// </summary>
        private System.Nullable<System.DateTime> transferDateField;
        
        /// <summary>
        /// These members take Orders 0 to 4 and are written before the Trips and Places of
        /// PlanningInsert, whose Orders restart at 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.Identifier Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierVehicle Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.IdentifierSite Site {
            get {
                return this.siteField;
            }
            set {
                this.siteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> ActivateAutoNumbering {
            get {
                return this.activateAutoNumberingField;
            }
            set {
                this.activateAutoNumberingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> TransferDate {
            get {
                return this.transferDateField;
            }
            set {
                this.transferDateField = value;
            }
        }
    }
    
    /// <summary>
    /// Site reference made of a type selector and an ID string; the enum is non-nullable and so
    /// always written, while Id is dropped when null.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("IdentifierSite", Namespace="http://transics.org")]
    public class IdentifierSite {
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumIdentifierSiteType identifierSiteTypeField;
        
        private string idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.enumIdentifierSiteType IdentifierSiteType {
            get {
                return this.identifierSiteTypeField;
            }
            set {
                this.identifierSiteTypeField = value;
            }
        }
        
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
    
    /// <summary>
    /// Concrete subtype registered on Planning through XmlInclude; instances of it fill the
    /// Plannings arrays of the load and update requests and carry trips and places as two sibling
    /// arrays.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Xml.Serialization.XmlTypeAttribute("PlanningInsert", Namespace="http://transics.org")]
    public class PlanningInsert : Cyritia.Main.FileStorage.PollerService.TransicsIWS.Planning {
        
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.TripInsert[] tripsField;
        
        /// <summary>
        /// Planning-level places sit beside the per-trip TripInsert.Places; the structure has both
        /// levels and nothing here reconciles them.
        /// </summary>
        private Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceInsert[] placesField;
        
        /// <summary>
        /// Each TripInsert is written under a Trips wrapper; a null array omits the wrapper, and an
        /// empty one writes it with no items.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.TripInsert[] Trips {
            get {
                return this.tripsField;
            }
            set {
                this.tripsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        public Cyritia.Main.FileStorage.PollerService.TransicsIWS.PlaceInsert[] Places {
            get {
                return this.placesField;
            }
            set {
                this.placesField = value;
            }
        }
    }
}
