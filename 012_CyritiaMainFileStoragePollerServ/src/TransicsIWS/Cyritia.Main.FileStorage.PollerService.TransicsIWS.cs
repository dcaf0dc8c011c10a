namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class TripReportActivitySummary : Activity {
        
        private int executionCountField;
        
        private double totalDurationField;
        
        private double totalDistanceField;
        
        private double totalConsumptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int ExecutionCount {
            get {
                return this.executionCountField;
            }
            set {
                this.executionCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double TotalDuration {
            get {
                return this.totalDurationField;
            }
            set {
                this.totalDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double TotalDistance {
            get {
                return this.totalDistanceField;
            }
            set {
                this.totalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TripReportActivitySummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OBC_Activity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityPlace))]
    public partial class Activity {
        
        private int? idField;
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class OBC_Activity : Activity {
        
        private CodeInfo workingCodeField;
        
        private System.DateTime startedField;
        
        private bool? activityCompletedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CodeInfo WorkingCode {
            get {
                return this.workingCodeField;
            }
            set {
                this.workingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime Started {
            get {
                return this.startedField;
            }
            set {
                this.startedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public bool? ActivityCompleted {
            get {
                return this.activityCompletedField;
            }
            set {
                this.activityCompletedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TripReportTachoSummary))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WorkingCodeDuration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Tacho_Activity))]
    public partial class CodeInfo {
        
        private string codeField;
        
        private string descriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class TripReportTachoSummary : CodeInfo {
        
        private int? executionCountField;
        
        private double? totalDurationField;
        
        private double? totalDistanceField;
        
        private double? totalConsumptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? ExecutionCount {
            get {
                return this.executionCountField;
            }
            set {
                this.executionCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public double? TotalDuration {
            get {
                return this.totalDurationField;
            }
            set {
                this.totalDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public double? TotalDistance {
            get {
                return this.totalDistanceField;
            }
            set {
                this.totalDistanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public double? TotalConsumption {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class DataType : CodeInfo {
        
        private int? lengthField;
        
        private int? decimalsField;
        
        private int? digitsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? Length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public int? Decimals {
            get {
                return this.decimalsField;
            }
            set {
                this.decimalsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public int? Digits {
            get {
                return this.digitsField;
            }
            set {
                this.digitsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class WorkingCodeDuration : CodeInfo {
        
        private long durationField;
        
        private System.DateTime dateBeginField;
        
        private System.DateTime dateEndField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime DateBegin {
            get {
                return this.dateBeginField;
            }
            set {
                this.dateBeginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime DateEnd {
            get {
                return this.dateEndField;
            }
            set {
                this.dateEndField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class Tacho_Activity : CodeInfo {
        
        private System.DateTime startedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime Started {
            get {
                return this.startedField;
            }
            set {
                this.startedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class ActivityPlace : Activity {
        
        private int? maxTimeOfExecutionField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? MaxTimeOfExecution {
            get {
                return this.maxTimeOfExecutionField;
            }
            set {
                this.maxTimeOfExecutionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class TripReportSummarySelection {
        
        private string tripIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TripID {
            get {
                return this.tripIDField;
            }
            set {
                this.tripIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class EcoMonitorCruisingResult {
        
        private double? distanceOnCruiseControlField;
        
        private double? durationOnCruiseControlField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public double? DistanceOnCruiseControl {
            get {
                return this.distanceOnCruiseControlField;
            }
            set {
                this.distanceOnCruiseControlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public double? DurationOnCruiseControl {
            get {
                return this.durationOnCruiseControlField;
            }
            set {
                this.durationOnCruiseControlField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class EcoMonitorPtoResult {
        
        private int? numberOfPtoField;
        
        private double? fuelConsumptionPtoDrivingField;
        
        private double? fuelConsumptionPtoStandStillField;
        
        private double? durationPtoDrivingField;
        
        private double? durationPtoStandStillField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? NumberOfPto {
            get {
                return this.numberOfPtoField;
            }
            set {
                this.numberOfPtoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public double? FuelConsumptionPtoDriving {
            get {
                return this.fuelConsumptionPtoDrivingField;
            }
            set {
                this.fuelConsumptionPtoDrivingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public double? FuelConsumptionPtoStandStill {
            get {
                return this.fuelConsumptionPtoStandStillField;
            }
            set {
                this.fuelConsumptionPtoStandStillField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public double? DurationPtoDriving {
            get {
                return this.durationPtoDrivingField;
            }
            set {
                this.durationPtoDrivingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public double? DurationPtoStandStill {
            get {
                return this.durationPtoStandStillField;
            }
            set {
                this.durationPtoStandStillField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class EcoMonitorGearingResult {
        
        private int? numberOfGearChangesField;
        
        private int? numberOfGearChangesUpField;
        
        private double? positionOfThrottleAverageField;
        
        private double? positionOfThrottleMaximumField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? NumberOfGearChanges {
            get {
                return this.numberOfGearChangesField;
            }
            set {
                this.numberOfGearChangesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public int? NumberOfGearChangesUp {
            get {
                return this.numberOfGearChangesUpField;
            }
            set {
                this.numberOfGearChangesUpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public double? PositionOfThrottleAverage {
            get {
                return this.positionOfThrottleAverageField;
            }
            set {
                this.positionOfThrottleAverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public double? PositionOfThrottleMaximum {
            get {
                return this.positionOfThrottleMaximumField;
            }
            set {
                this.positionOfThrottleMaximumField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class EcoMonitorAnticipationResult {
        
        private int? numberOfStopsField;
        
        private int? numberOfBrakesField;
        
        private int? numberOfPanicBrakesField;
        
        private double? distanceByBrakesField;
        
        private double? durationByBrakesField;
        
        private double? durationByRetarderField;
        
        private double? durationHighRPMnoFuelField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? NumberOfStops {
            get {
                return this.numberOfStopsField;
            }
            set {
                this.numberOfStopsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public int? NumberOfBrakes {
            get {
                return this.numberOfBrakesField;
            }
            set {
                this.numberOfBrakesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public int? NumberOfPanicBrakes {
            get {
                return this.numberOfPanicBrakesField;
            }
            set {
                this.numberOfPanicBrakesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public double? DistanceByBrakes {
            get {
                return this.distanceByBrakesField;
            }
            set {
                this.distanceByBrakesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public double? DurationByBrakes {
            get {
                return this.durationByBrakesField;
            }
            set {
                this.durationByBrakesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public double? DurationByRetarder {
            get {
                return this.durationByRetarderField;
            }
            set {
                this.durationByRetarderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public double? DurationHighRPMnoFuel {
            get {
                return this.durationHighRPMnoFuelField;
            }
            set {
                this.durationHighRPMnoFuelField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class EcoMonitorCoastingResult {
        
        private double? distanceCoastingField;
        
        private double? durationCoastingField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public double? DistanceCoasting {
            get {
                return this.distanceCoastingField;
            }
            set {
                this.distanceCoastingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public double? DurationCoasting {
            get {
                return this.durationCoastingField;
            }
            set {
                this.durationCoastingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class EcoMonitorOverSpeedingResult {
        
        private double? durationOverSpeedingField;
        
        private int? numberOfOverSpeedingField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public double? DurationOverSpeeding {
            get {
                return this.durationOverSpeedingField;
            }
            set {
                this.durationOverSpeedingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public int? NumberOfOverSpeeding {
            get {
                return this.numberOfOverSpeedingField;
            }
            set {
                this.numberOfOverSpeedingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class EcoMonitorIdlingResult {
        
        private int? numberOfLongIdlingField;
        
        private double? fuelConsumptionIdlingField;
        
        private double? durationIdlingField;
        
        private double? durationIdlingPercentageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public int? NumberOfLongIdling {
            get {
                return this.numberOfLongIdlingField;
            }
            set {
                this.numberOfLongIdlingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public double? FuelConsumptionIdling {
            get {
                return this.fuelConsumptionIdlingField;
            }
            set {
                this.fuelConsumptionIdlingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public double? DurationIdling {
            get {
                return this.durationIdlingField;
            }
            set {
                this.durationIdlingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public double? DurationIdlingPercentage {
            get {
                return this.durationIdlingPercentageField;
            }
            set {
                this.durationIdlingPercentageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class EcoMonitorDataResult {
        
        private double? distanceField;
        
        private double? durationField;
        
        private double? durationDrivingField;
        
        private double? fuelConsumptionField;
        
        private double? fuelConsumptionAverageField;
        
        private double? rpmAverageField;
        
        private double? co2EmissionAverageField;
        
        private double? speedAverageField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public double? Distance {
            get {
                return this.distanceField;
            }
            set {
                this.distanceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public double? Duration {
            get {
                return this.durationField;
            }
            set {
                this.durationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public double? DurationDriving {
            get {
                return this.durationDrivingField;
            }
            set {
                this.durationDrivingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public double? FuelConsumption {
            get {
                return this.fuelConsumptionField;
            }
            set {
                this.fuelConsumptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public double? FuelConsumptionAverage {
            get {
                return this.fuelConsumptionAverageField;
            }
            set {
                this.fuelConsumptionAverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public double? RpmAverage {
            get {
                return this.rpmAverageField;
            }
            set {
                this.rpmAverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public double? Co2EmissionAverage {
            get {
                return this.co2EmissionAverageField;
            }
            set {
                this.co2EmissionAverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public double? SpeedAverage {
            get {
                return this.speedAverageField;
            }
            set {
                this.speedAverageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class EcoMonitorReportItem {
        
        private long transicsIDField;
        
        private enumEcoScope? scopeField;
        
        private int confidenceIndicatorField;
        
        private string tripReferenceField;
        
        private IdentifierVehicleResult vehicleField;
        
        private string trainerField;
        
        private IdentifierPerson driverField;
        
        private System.DateTime beginDateField;
        
        private System.DateTime endDateField;
        
        private PositionResult beginPositionField;
        
        private PositionResult endPositionField;
        
        private EcoMonitorDataResult dataResultField;
        
        private EcoMonitorIdlingResult idlingResultField;
        
        private EcoMonitorOverSpeedingResult overSpeedingResultField;
        
        private EcoMonitorCoastingResult coastingResultField;
        
        private EcoMonitorAnticipationResult anticipationResultField;
        
        private EcoMonitorGearingResult gearingResultField;
        
        private EcoMonitorPtoResult ptoResultField;
        
        private EcoMonitorCruisingResult cruisingResultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public long TransicsID {
            get {
                return this.transicsIDField;
            }
            set {
                this.transicsIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public enumEcoScope? Scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ConfidenceIndicator {
            get {
                return this.confidenceIndicatorField;
            }
            set {
                this.confidenceIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TripReference {
            get {
                return this.tripReferenceField;
            }
            set {
                this.tripReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public IdentifierVehicleResult Vehicle {
            get {
                return this.vehicleField;
            }
            set {
                this.vehicleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Trainer {
            get {
                return this.trainerField;
            }
            set {
                this.trainerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public IdentifierPerson Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public PositionResult BeginPosition {
            get {
                return this.beginPositionField;
            }
            set {
                this.beginPositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public PositionResult EndPosition {
            get {
                return this.endPositionField;
            }
            set {
                this.endPositionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public EcoMonitorDataResult DataResult {
            get {
                return this.dataResultField;
            }
            set {
                this.dataResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public EcoMonitorIdlingResult IdlingResult {
            get {
                return this.idlingResultField;
            }
            set {
                this.idlingResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public EcoMonitorOverSpeedingResult OverSpeedingResult {
            get {
                return this.overSpeedingResultField;
            }
            set {
                this.overSpeedingResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public EcoMonitorCoastingResult CoastingResult {
            get {
                return this.coastingResultField;
            }
            set {
                this.coastingResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public EcoMonitorAnticipationResult AnticipationResult {
            get {
                return this.anticipationResultField;
            }
            set {
                this.anticipationResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public EcoMonitorGearingResult GearingResult {
            get {
                return this.gearingResultField;
            }
            set {
                this.gearingResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public EcoMonitorPtoResult PtoResult {
            get {
                return this.ptoResultField;
            }
            set {
                this.ptoResultField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public EcoMonitorCruisingResult CruisingResult {
            get {
                return this.cruisingResultField;
            }
            set {
                this.cruisingResultField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeoPositionResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MapPosition_V2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MapPosition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PositionItemResult_With_Country_Info))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PositionItemResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PositionItemResult_V3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PositionArea))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MapPosition_V3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PositionResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NextStopPosition))]
    public partial class Position {
        
        private double? longitudeField;
        
        private double? latitudeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public double? Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public double? Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }


    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class PositionResult : Position {
        
        private string addressInfoField;
        
        private string distanceFromCapitolField;
        
        private string distanceFromLargeCityField;
        
        private string distanceFromSmallCityField;
        
        private string distanceFromPointOfInterestField;
        
        private string countryCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string AddressInfo {
            get {
                return this.addressInfoField;
            }
            set {
                this.addressInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DistanceFromCapitol {
            get {
                return this.distanceFromCapitolField;
            }
            set {
                this.distanceFromCapitolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DistanceFromLargeCity {
            get {
                return this.distanceFromLargeCityField;
            }
            set {
                this.distanceFromLargeCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DistanceFromSmallCity {
            get {
                return this.distanceFromSmallCityField;
            }
            set {
                this.distanceFromSmallCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DistanceFromPointOfInterest {
            get {
                return this.distanceFromPointOfInterestField;
            }
            set {
                this.distanceFromPointOfInterestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://transics.org")]
    public partial class GeoPositionResult : Position {
        
        private string nameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
