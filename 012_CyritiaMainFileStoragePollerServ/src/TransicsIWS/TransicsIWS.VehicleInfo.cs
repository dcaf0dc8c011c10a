namespace Cyritia.Main.FileStorage.PollerService.TransicsIWS
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class DispatcherSelection
    {

        private Identifier[] personsField;

        private bool? excludeInactiveDispatchersField;

        [System.Xml.Serialization.XmlArrayAttribute(Order = 0)]
        public Identifier[] Persons
        {
            get
            {
                return this.personsField;
            }
            set
            {
                this.personsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public bool? ExcludeInactiveDispatchers
        {
            get
            {
                return this.excludeInactiveDispatchersField;
            }
            set
            {
                this.excludeInactiveDispatchersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class ViaRouteVehicleSelection
    {

        private IdentifierVehicle vehicleField;

        private IdentifierViaRoute viaRouteField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public IdentifierVehicle Vehicle
        {
            get
            {
                return this.vehicleField;
            }
            set
            {
                this.vehicleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public IdentifierViaRoute ViaRoute
        {
            get
            {
                return this.viaRouteField;
            }
            set
            {
                this.viaRouteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class AlarmMessageResult_V3
    {

        private System.Nullable<System.DateTime> dateField;

        private string messageField;

        private string alarmMessageTypeField;

        private System.Nullable<enumAlarmMessageStatus> alarmMessageStatusField;

        private IdentifierVehicleResult vehicleField;

        private IdentifierVehicleResult trailerField;

        private IdentifierPerson driverField;

        private Position positionField;

        private object alarmParentField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public System.Nullable<System.DateTime> Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string AlarmMessageType
        {
            get
            {
                return this.alarmMessageTypeField;
            }
            set
            {
                this.alarmMessageTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public System.Nullable<enumAlarmMessageStatus> AlarmMessageStatus
        {
            get
            {
                return this.alarmMessageStatusField;
            }
            set
            {
                this.alarmMessageStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public IdentifierVehicleResult Vehicle
        {
            get
            {
                return this.vehicleField;
            }
            set
            {
                this.vehicleField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public IdentifierVehicleResult Trailer
        {
            get
            {
                return this.trailerField;
            }
            set
            {
                this.trailerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public IdentifierPerson Driver
        {
            get
            {
                return this.driverField;
            }
            set
            {
                this.driverField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public Position Position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public object AlarmParent
        {
            get
            {
                return this.alarmParentField;
            }
            set
            {
                this.alarmParentField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleResult_With_NextStop_Info))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleResult_V3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleResult_V5))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleResult_V6))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleUpdate))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public abstract class Vehicle
    {

        private string vehicleIDField;

        private string vehicleExternalCodeField;

        private string licensePlateField;

        private string shortNameField;

        private System.Nullable<bool> inactiveField;

        private System.Nullable<bool> canBusConnectionField;

        private string pictureField;

        private string pictureSerializedField;

        private VehicleEngineInfo engineInfoField;

        private VehicleTechnicalInfo technicalInfoField;

        private VehicleLoadInfo loadInfoField;

        private VehicleComfortInfo comfortInfoField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string VehicleID
        {
            get
            {
                return this.vehicleIDField;
            }
            set
            {
                this.vehicleIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string VehicleExternalCode
        {
            get
            {
                return this.vehicleExternalCodeField;
            }
            set
            {
                this.vehicleExternalCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string LicensePlate
        {
            get
            {
                return this.licensePlateField;
            }
            set
            {
                this.licensePlateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string ShortName
        {
            get
            {
                return this.shortNameField;
            }
            set
            {
                this.shortNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public System.Nullable<bool> Inactive
        {
            get
            {
                return this.inactiveField;
            }
            set
            {
                this.inactiveField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public System.Nullable<bool> CanBusConnection
        {
            get
            {
                return this.canBusConnectionField;
            }
            set
            {
                this.canBusConnectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string Picture
        {
            get
            {
                return this.pictureField;
            }
            set
            {
                this.pictureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string PictureSerialized
        {
            get
            {
                return this.pictureSerializedField;
            }
            set
            {
                this.pictureSerializedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public VehicleEngineInfo EngineInfo
        {
            get
            {
                return this.engineInfoField;
            }
            set
            {
                this.engineInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public VehicleTechnicalInfo TechnicalInfo
        {
            get
            {
                return this.technicalInfoField;
            }
            set
            {
                this.technicalInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public VehicleLoadInfo LoadInfo
        {
            get
            {
                return this.loadInfoField;
            }
            set
            {
                this.loadInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public VehicleComfortInfo ComfortInfo
        {
            get
            {
                return this.comfortInfoField;
            }
            set
            {
                this.comfortInfoField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VehicleEngineInfo_V2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrailerEngineInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class VehicleEngineInfo
    {

        private System.Nullable<double> cilinderCapacityField;

        private System.Nullable<int> cilinderCountField;

        private System.Nullable<int> cilinderDiameterField;

        private string engineDescriptionField;

        private string engineSerialField;

        private System.Nullable<double> kwMotorPowerField;

        private System.Nullable<double> maxAllowedRMPField;

        private System.Nullable<int> wattField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public System.Nullable<double> CilinderCapacity
        {
            get
            {
                return this.cilinderCapacityField;
            }
            set
            {
                this.cilinderCapacityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public System.Nullable<int> CilinderCount
        {
            get
            {
                return this.cilinderCountField;
            }
            set
            {
                this.cilinderCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public System.Nullable<int> CilinderDiameter
        {
            get
            {
                return this.cilinderDiameterField;
            }
            set
            {
                this.cilinderDiameterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string EngineDescription
        {
            get
            {
                return this.engineDescriptionField;
            }
            set
            {
                this.engineDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string EngineSerial
        {
            get
            {
                return this.engineSerialField;
            }
            set
            {
                this.engineSerialField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public System.Nullable<double> KwMotorPower
        {
            get
            {
                return this.kwMotorPowerField;
            }
            set
            {
                this.kwMotorPowerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 6)]
        public System.Nullable<double> MaxAllowedRMP
        {
            get
            {
                return this.maxAllowedRMPField;
            }
            set
            {
                this.maxAllowedRMPField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 7)]
        public System.Nullable<int> Watt
        {
            get
            {
                return this.wattField;
            }
            set
            {
                this.wattField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class VehicleEngineInfo_V2 : VehicleEngineInfo
    {

        private System.Nullable<double> maxAllowedSpeedField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public System.Nullable<double> MaxAllowedSpeed
        {
            get
            {
                return this.maxAllowedSpeedField;
            }
            set
            {
                this.maxAllowedSpeedField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class TrailerEngineInfo : VehicleEngineInfo
    {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrailerTechnicalInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class VehicleTechnicalInfo
    {

        private string descriptionField;

        private System.Nullable<bool> kmsCounterField;

        private string brandCodeField;

        private string materialTypeCodeField;

        private System.Nullable<ConsumptionType> consumptionTypeField;

        private System.Nullable<System.DateTime> licenseDateField;

        private string licenseDescriptionField;

        private System.Nullable<int> purchasePriceField;

        private System.Nullable<bool> refrigeratorField;

        private System.Nullable<int> refrigeratorIndexFirstUseField;

        private System.Nullable<int> fuelIndexFirstUseField;

        private System.Nullable<int> kmsCountFirstUseField;

        private System.Nullable<bool> fuelCounterField;

        private string chassisDescriptionField;

        private string chassisNumberField;

        private System.Nullable<double> pHNumberField;

        private System.Nullable<int> tareWeightField;

        private System.Nullable<System.DateTime> constructionDateField;

        private System.Nullable<bool> elevatorField;

        private System.Nullable<int> kmsMaintenance_canbusField;

        private System.Nullable<int> kmsMaintenance_user_definedField;

        private string fuelTankCodeField;

        private System.Nullable<System.DateTime> indutyDateField;

        private System.Nullable<System.DateTime> outOfDutyField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public System.Nullable<bool> KmsCounter
        {
            get
            {
                return this.kmsCounterField;
            }
            set
            {
                this.kmsCounterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string BrandCode
        {
            get
            {
                return this.brandCodeField;
            }
            set
            {
                this.brandCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string MaterialTypeCode
        {
            get
            {
                return this.materialTypeCodeField;
            }
            set
            {
                this.materialTypeCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public System.Nullable<ConsumptionType> ConsumptionType
        {
            get
            {
                return this.consumptionTypeField;
            }
            set
            {
                this.consumptionTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public System.Nullable<System.DateTime> LicenseDate
        {
            get
            {
                return this.licenseDateField;
            }
            set
            {
                this.licenseDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string LicenseDescription
        {
            get
            {
                return this.licenseDescriptionField;
            }
            set
            {
                this.licenseDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 7)]
        public System.Nullable<int> PurchasePrice
        {
            get
            {
                return this.purchasePriceField;
            }
            set
            {
                this.purchasePriceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public System.Nullable<bool> Refrigerator
        {
            get
            {
                return this.refrigeratorField;
            }
            set
            {
                this.refrigeratorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 9)]
        public System.Nullable<int> RefrigeratorIndexFirstUse
        {
            get
            {
                return this.refrigeratorIndexFirstUseField;
            }
            set
            {
                this.refrigeratorIndexFirstUseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 10)]
        public System.Nullable<int> FuelIndexFirstUse
        {
            get
            {
                return this.fuelIndexFirstUseField;
            }
            set
            {
                this.fuelIndexFirstUseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 11)]
        public System.Nullable<int> KmsCountFirstUse
        {
            get
            {
                return this.kmsCountFirstUseField;
            }
            set
            {
                this.kmsCountFirstUseField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 12)]
        public System.Nullable<bool> FuelCounter
        {
            get
            {
                return this.fuelCounterField;
            }
            set
            {
                this.fuelCounterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string ChassisDescription
        {
            get
            {
                return this.chassisDescriptionField;
            }
            set
            {
                this.chassisDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string ChassisNumber
        {
            get
            {
                return this.chassisNumberField;
            }
            set
            {
                this.chassisNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 15)]
        public System.Nullable<double> PHNumber
        {
            get
            {
                return this.pHNumberField;
            }
            set
            {
                this.pHNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 16)]
        public System.Nullable<int> TareWeight
        {
            get
            {
                return this.tareWeightField;
            }
            set
            {
                this.tareWeightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 17)]
        public System.Nullable<System.DateTime> ConstructionDate
        {
            get
            {
                return this.constructionDateField;
            }
            set
            {
                this.constructionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 18)]
        public System.Nullable<bool> Elevator
        {
            get
            {
                return this.elevatorField;
            }
            set
            {
                this.elevatorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 19)]
        public System.Nullable<int> KmsMaintenance_canbus
        {
            get
            {
                return this.kmsMaintenance_canbusField;
            }
            set
            {
                this.kmsMaintenance_canbusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 20)]
        public System.Nullable<int> KmsMaintenance_user_defined
        {
            get
            {
                return this.kmsMaintenance_user_definedField;
            }
            set
            {
                this.kmsMaintenance_user_definedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string FuelTankCode
        {
            get
            {
                return this.fuelTankCodeField;
            }
            set
            {
                this.fuelTankCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 22)]
        public System.Nullable<System.DateTime> IndutyDate
        {
            get
            {
                return this.indutyDateField;
            }
            set
            {
                this.indutyDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 23)]
        public System.Nullable<System.DateTime> OutOfDuty
        {
            get
            {
                return this.outOfDutyField;
            }
            set
            {
                this.outOfDutyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class TrailerTechnicalInfo : VehicleTechnicalInfo
    {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrailerLoadInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class VehicleLoadInfo
    {

        private System.Nullable<int> loadCapacityWeightField;

        private System.Nullable<double> loadCapacityVolumnField;

        private System.Nullable<double> loadHeightField;

        private System.Nullable<double> loadLengthField;

        private System.Nullable<double> loadWidthField;

        private System.Nullable<int> maxAllowedMassField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public System.Nullable<int> LoadCapacityWeight
        {
            get
            {
                return this.loadCapacityWeightField;
            }
            set
            {
                this.loadCapacityWeightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public System.Nullable<double> LoadCapacityVolumn
        {
            get
            {
                return this.loadCapacityVolumnField;
            }
            set
            {
                this.loadCapacityVolumnField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public System.Nullable<double> LoadHeight
        {
            get
            {
                return this.loadHeightField;
            }
            set
            {
                this.loadHeightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public System.Nullable<double> LoadLength
        {
            get
            {
                return this.loadLengthField;
            }
            set
            {
                this.loadLengthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public System.Nullable<double> LoadWidth
        {
            get
            {
                return this.loadWidthField;
            }
            set
            {
                this.loadWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public System.Nullable<int> MaxAllowedMass
        {
            get
            {
                return this.maxAllowedMassField;
            }
            set
            {
                this.maxAllowedMassField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class TrailerLoadInfo : VehicleLoadInfo
    {
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrailerComfortInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class VehicleComfortInfo
    {

        private System.Nullable<bool> aircoField;

        private System.Nullable<bool> barField;

        private System.Nullable<bool> toiletField;

        private System.Nullable<int> seatsField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 0)]
        public System.Nullable<bool> Airco
        {
            get
            {
                return this.aircoField;
            }
            set
            {
                this.aircoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 1)]
        public System.Nullable<bool> Bar
        {
            get
            {
                return this.barField;
            }
            set
            {
                this.barField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public System.Nullable<bool> Toilet
        {
            get
            {
                return this.toiletField;
            }
            set
            {
                this.toiletField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public System.Nullable<int> Seats
        {
            get
            {
                return this.seatsField;
            }
            set
            {
                this.seatsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class TrailerComfortInfo : VehicleComfortInfo
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class VehicleResult_With_NextStop_Info : Vehicle
    {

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

        private IdentifierPerson driverField;

        private IdentifierPerson coDriverField;

        private VehicleObcInfo obcInfoField;

        private VehicleETAInfo eTAInfoField;

        private VehicleTemperatureInfo temperatureInfoField;

        private VehicleInfoFields infoFieldsField;

        private VehicleUpdateDates updateDatesField;

        private VehicleCostInfo vehicleCostInfoField;

        private NextStopResult nextStopInfoField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public long VehicleTransicsID
        {
            get
            {
                return this.vehicleTransicsIDField;
            }
            set
            {
                this.vehicleTransicsIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string LastTrailerCode
        {
            get
            {
                return this.lastTrailerCodeField;
            }
            set
            {
                this.lastTrailerCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 2)]
        public System.Nullable<System.DateTime> Modified
        {
            get
            {
                return this.modifiedField;
            }
            set
            {
                this.modifiedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 3)]
        public System.Nullable<int> CurrentKms
        {
            get
            {
                return this.currentKmsField;
            }
            set
            {
                this.currentKmsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public System.Nullable<int> FuelLevel
        {
            get
            {
                return this.fuelLevelField;
            }
            set
            {
                this.fuelLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 5)]
        public System.Nullable<int> FuelLevelIndex
        {
            get
            {
                return this.fuelLevelIndexField;
            }
            set
            {
                this.fuelLevelIndexField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 6)]
        public System.Nullable<int> RefrigeratorIndex
        {
            get
            {
                return this.refrigeratorIndexField;
            }
            set
            {
                this.refrigeratorIndexField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public IdentifierResult Site
        {
            get
            {
                return this.siteField;
            }
            set
            {
                this.siteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public PositionResult Position
        {
            get
            {
                return this.positionField;
            }
            set
            {
                this.positionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public Activity Activity
        {
            get
            {
                return this.activityField;
            }
            set
            {
                this.activityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 10)]
        public System.Nullable<bool> ActivityCompleted
        {
            get
            {
                return this.activityCompletedField;
            }
            set
            {
                this.activityCompletedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public IdentifierPerson Driver
        {
            get
            {
                return this.driverField;
            }
            set
            {
                this.driverField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public IdentifierPerson CoDriver
        {
            get
            {
                return this.coDriverField;
            }
            set
            {
                this.coDriverField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public VehicleObcInfo ObcInfo
        {
            get
            {
                return this.obcInfoField;
            }
            set
            {
                this.obcInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public VehicleETAInfo ETAInfo
        {
            get
            {
                return this.eTAInfoField;
            }
            set
            {
                this.eTAInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public VehicleTemperatureInfo TemperatureInfo
        {
            get
            {
                return this.temperatureInfoField;
            }
            set
            {
                this.temperatureInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public VehicleInfoFields InfoFields
        {
            get
            {
                return this.infoFieldsField;
            }
            set
            {
                this.infoFieldsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public VehicleUpdateDates UpdateDates
        {
            get
            {
                return this.updateDatesField;
            }
            set
            {
                this.updateDatesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public VehicleCostInfo VehicleCostInfo
        {
            get
            {
                return this.vehicleCostInfoField;
            }
            set
            {
                this.vehicleCostInfoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public NextStopResult NextStopInfo
        {
            get
            {
                return this.nextStopInfoField;
            }
            set
            {
                this.nextStopInfoField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrailerObcInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://transics.org")]
    public class VehicleObcInfo
    {

        private string softwareBehaviourField;

        private string softwareVersionField;

        private string instructionSetVersionField;

        private VehicleSoftwareInformation planningfeaturesField;

        private System.Nullable<int> updateProgressField;

        private string responseImageField;

        private System.Nullable<int> iBCField;

        private string modemChannelIDField;

        private System.Nullable<enumDeviceType> deviceTypeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string SoftwareBehaviour
        {
            get
            {
                return this.softwareBehaviourField;
            }
            set
            {
                this.softwareBehaviourField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string SoftwareVersion
        {
            get
            {
                return this.softwareVersionField;
            }
            set
            {
                this.softwareVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string InstructionSetVersion
        {
            get
            {
                return this.instructionSetVersionField;
            }
            set
            {
                this.instructionSetVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public VehicleSoftwareInformation Planningfeatures
        {
            get
            {
                return this.planningfeaturesField;
            }
            set
            {
                this.planningfeaturesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 4)]
        public System.Nullable<int> UpdateProgress
        {
            get
            {
                return this.updateProgressField;
            }
            set
            {
                this.updateProgressField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string ResponseImage
        {
            get
            {
                return this.responseImageField;
            }
            set
            {
                this.responseImageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 6)]
        public System.Nullable<int> IBC
        {
            get
            {
                return this.iBCField;
            }
            set
            {
                this.iBCField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public string ModemChannelID
        {
            get
            {
                return this.modemChannelIDField;
            }
            set
            {
                this.modemChannelIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true, Order = 8)]
        public System.Nullable<enumDeviceType> DeviceType
        {
            get
            {
                return this.deviceTypeField;
            }
            set
            {
                this.deviceTypeField = value;
            }
        }
    }
}
