using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Cyritia.Main.Model.Dispatch
{
    /// <summary>
    /// Represents a Shipment.
    /// </summary>
    [Serializable]
    public class Shipment : ModelBase, IShipmentSortingAndEstimatedTimesData, IResourceSuggestionData, IShipmentCostData, IShipmentUpdateData
    {
        #region Public Properties

        #region SHI Table

        /// <summary>
        /// Identifier SHI_ShipmentId of the shipment.
        /// </summary>
        public int SHI_Id { get; set; }
        /// <summary>
        /// Identifier SHI_DEL_Id of the shipment delivery.
        /// 
        /// For consignment shipments this delivery is the consignment delivery (for statistics purposes).
        /// The actual consignment delivery is saved in SHI_DEL_Id_Consignment.
        /// </summary>
        public int SHI_DEL_Id { get; set; }
        /// <summary>
        /// Identifier SHI_DEL_Id_Consignment of the consignment delivery.
        /// </summary>
        public int SHI_DEL_Id_Consignment { get; set; }
        /// <summary>
        /// Identifier SHI_DEL_Id_StatisticsConsignment of the consignment delivery for statistics purposes.
        /// </summary>
        public int SHI_DEL_Id_StatisticsConsignment { get; set; }
        /// <summary>
        /// Identifier SHI_DMS_Id of the shipment delivery message (used when dispatching an order).
        /// </summary>
        public int SHI_DMS_Id { get; set; }
        /// <summary>
        /// Identifier SHI_SSS_Id of the shipping search setting (search profile for creating the shipment).
        /// </summary>
        public int SHI_SSS_Id { get; set; }
        /// <summary>
        /// Identifier SHI_STS_Id of the shipment status (e.g. not assigned, ready to be picked up, delivered).
        /// </summary>
        public int SHI_STS_Id { get; set; }
        /// <summary>
        /// Identifier DEL_STS_Id of the delivery status.
        /// </summary>
        public int DEL_STS_Id { get; set; }
        /// <summary>
        /// Identifier SHI_STY_Id of the shipment type (solo or shared).
        /// </summary>
        public int SHI_STY_Id { get; set; }
        /// <summary>
        /// Identifier SHI_ADR_Id_From of the pickup address.
        /// </summary>
        public int SHI_ADR_Id_From { get; set; }
        /// <summary>
        /// Identifier SHI_ADR_Id_To of the delivery address.
        /// </summary>
        public int SHI_ADR_Id_To { get; set; }
        /// <summary>
        /// Identifier SHI_OFF_Id_Resource of the shipment resource which contains the driver or the collie vehicle and is restricted by the tour (agreed/assigned resource).
        /// 
        /// If a shipment is assigned to a tour, it must belong to the same branch as the tour itself (via relation SHI_ROU_OFF_Id to ROU_OFF_Id).
        /// Then it belongs to the same branch as the driver and the collie vehicle.
        /// </summary>
        public int SHI_OFF_Id_Resource { get; set; }
        /// <summary>
        /// Identifier SHI_EMP_Id of the employee (shipment driver) - only used to create and dispatch a shipment with asynchronous link methods.
        /// </summary>
        public int SHI_EMP_Id { get; set; }
        /// <summary>
        /// Identifier SHI_VHC_Id of the collie vehicle - only used to create and dispatch a shipment with asynchronous link methods.
        /// </summary>
        public int SHI_VHC_Id { get; set; }
        /// <summary>
        /// Identifier SHI_VHC_Id_Trailer of the trailer vehicle - only used to restrict solo shipments to tours by trailer and with workshift.
        /// </summary>
        public int SHI_VHC_Id_Trailer { get; set; }
        /// <summary>
        /// Identifier SHI_WSE_Id of the workshift.
        /// </summary>
        public int SHI_WSE_Id { get; set; }
        /// <summary>
        /// Identifier SHI_SCO_Id of the shipment combination.
        /// 
        /// Two shipments get the same shipment combination, if they are shared and matching.
        /// Then they can be assigned to the same tour.
        /// </summary>
        public int SHI_SCO_Id { get; set; }
        /// <summary>
        /// Identifier SHI_ROU_OFF_Id of the branch that the tour belongs to.
        /// </summary>
        public int SHI_ROU_OFF_Id { get; set; }
        /// <summary>
        /// Identifier SHI_ROU_Id of the shipment that the tour belongs to.
        /// </summary>
        public int SHI_ROU_Id { get; set; }
        /// <summary>
        /// Identifier SHI_REG_Id of the region.
        /// 
        /// This is the region for displaying the shipment on the shipment map.
        /// </summary>
        public int SHI_REG_Id { get; set; }
        /// <summary>
        /// Identifier SHI_TRA_Id of the transport.
        /// 
        /// This is the transport the shipment belongs to.
        /// (Is not visible in dispatch yet.)
        /// </summary>
        public int SHI_TRA_Id { get; set; }
        /// <summary>
        /// Identifier SHI_FBO_Id of the settled unit-driver fee.
        /// 
        /// (Not used yet. Is planned for unit drivers as well as for employees.)
        /// </summary>
        public int SHI_FBO_Id { get; set; }
        /// <summary>
        /// Identifier SHI_OFF_Id_Resource_Suggestion of the suggested shipment resource which contains the driver or the collie vehicle and is restricted by the shipment (agreed/assigned resource).
        /// </summary>
        public int SHI_OFF_Id_Resource_Suggestion { get; set; }
        /// <summary>
        /// Identifier SHI_EMP_Id_Suggestion of the suggested employee (shipment driver).
        /// </summary>
        public int SHI_EMP_Id_Suggestion { get; set; }
        /// <summary>
        /// Identifier SHI_VHC_Id_Suggestion of the suggested collie vehicle (if not delivered by employee).
        /// </summary>
        public int SHI_VHC_Id_Suggestion { get; set; }
        /// <summary>
        /// True if the customer does not want this driver/collie vehicle and especially not a unit driver (agreed/assigned resource).
        /// </summary>
        public bool SHI_Locked { get; set; }
        /// <summary>
        /// True if this shipment or order was deleted.
        /// </summary>
        public bool SHI_Trashed { get; set; }
        /// <summary>
        /// True if there is a problem with this shipment.
        /// 
        /// Possible culprits are:
        /// - addresses do not fit to configured region
        /// - earliest pickup date later than latest delivery date
        /// - earliest pickup time later than latest pickup time (on the same day)
        /// - earliest delivery time later than latest delivery time (on the same day)
        /// - earliest pickup time after closing time of pickup address
        /// - latest pickup time before opening time of pickup address
        /// - earliest delivery time after closing time of delivery address
        /// - latest delivery time before opening time of delivery address
        /// - latest pickup time before earliest delivery time
        /// - latest delivery time before earliest pickup time
        /// - estimated pickup time after estimated (start of) latest pickup time
        /// - estimated delivery time after estimated (start of) latest delivery time
        /// - late arrival at pickup address
        /// - late arrival at delivery address
        /// - explicitly marked as problem shipment
        /// </summary>
        public bool SHI_Problem { get; set; }
        /// <summary>
        /// True if the order is valid.
        /// 
        /// Possible culprits are:
        /// - InternalId missing or wrong
        /// - from/to addresses are invalid
        /// - times (earliest pickup date etc.) are invalid
        /// - shipment is a subcontractor one
        /// </summary>
        public bool SHI_ValidOrder { get; set; }
        /// <summary>
        /// True if there was a late pickup that is accepted despite being late.
        /// </summary>
        public bool SHI_LatePickupCleared { get; set; }
        /// <summary>
        /// True if there was a late delivery that is accepted despite being late.
        /// </summary>
        public bool SHI_LateDeliveryCleared { get; set; }
        /// <summary>
        /// The order of the shipment in its tour - only one shipment per order.
        /// </summary>
        public int SHI_Order { get; set; }
        /// <summary>
        /// Used shipment type:
        /// 0 = Shared, 1 = Solo.
        /// </summary>
        public int SHI_ShipmentTypeIndex { get; set; }
        /// <summary>
        /// The index of the pickup address. This is used for loading shipment search results.
        /// </summary>
        public int? SHI_AddressIndexFrom { get; set; }
        /// <summary>
        /// The index of the delivery address. This is used for loading shipment search results.
        /// </summary>
        public int? SHI_AddressIndexTo { get; set; }
        /// <summary>
        /// The index of the suggested pickup address. This is used for loading shipment search results.
        /// </summary>
        public int? SHI_AddressIndexFrom_Suggestion { get; set; }
        /// <summary>
        /// The index of the suggested delivery address. This is used for loading shipment search results.
        /// </summary>
        public int? SHI_AddressIndexTo_Suggestion { get; set; }
        /// <summary>
        /// Used sharing factor (between 0 and 1).
        /// </summary>
        public decimal SHI_SharingFactor { get; set; }
        /// <summary>
        /// The date of the pickup at the <see cref="SHI_ADR_Id_From">pickup address</see> or the delivery at the <see cref="SHI_ADR_Id_To">delivery address</see>, depending on the <see cref="SHI_ShipmentTypeIndex">shipment type</see> and <see cref="TourSettings.ToursFromDeliveryAddress">tour settings</see>.
        /// </summary>
        public DateTime? SHI_ShipmentDate { get; set; }
        /// <summary>
        /// The earliest pickup date and time.
        /// </summary>
        public DateTime SHI_EarliestPickupDateTime { get; set; }
        /// <summary>
        /// The latest pickup date and time.
        /// </summary>
        public DateTime SHI_LatestPickupDateTime { get; set; }
        /// <summary>
        /// The earliest delivery date and time.
        /// </summary>
        public DateTime SHI_EarliestDeliveryDateTime { get; set; }
        /// <summary>
        /// The latest delivery date and time.
        /// </summary>
        public DateTime SHI_LatestDeliveryDateTime { get; set; }
        /// <summary>
        /// The earliest pickup date time type. This is either given by the order or the client agreement.
        /// </summary>
        public Tables.TTY_TimeType SHI_TTY_Id_EarliestPickupDate { get; set; }
        /// <summary>
        /// The latest pickup date time type. This is either given by the order or the client agreement.
        /// </summary>
        public Tables.TTY_TimeType SHI_TTY_Id_LatestPickupDate { get; set; }
        /// <summary>
        /// The earliest delivery date time type. This is either given by the order or the client agreement.
        /// </summary>
        public Tables.TTY_TimeType SHI_TTY_Id_EarliestDeliveryDate { get; set; }
        /// <summary>
        /// The latest delivery date time type. This is either given by the order or the client agreement.
        /// </summary>
        public Tables.TTY_TimeType SHI_TTY_Id_LatestDeliveryDate { get; set; }
        /// <summary>
        /// The earliest pickup time type. This is either given by the order or the client agreement.
        /// </summary>
        public Tables.TTY_TimeType SHI_TTY_Id_EarliestPickupTime { get; set; }
        /// <summary>
        /// The latest pickup time type. This is either given by the order or the client agreement.
        /// </summary>
        public Tables.TTY_TimeType SHI_TTY_Id_LatestPickupTime { get; set; }
        /// <summary>
        /// The earliest delivery time type. This is either given by the order or the client agreement.
        /// </summary>
        public Tables.TTY_TimeType SHI_TTY_Id_EarliestDeliveryTime { get; set; }
        /// <summary>
        /// The latest delivery time type. This is either given by the order or the client agreement.
        /// </summary>
        public Tables.TTY_TimeType SHI_TTY_Id_LatestDeliveryTime { get; set; }
        /// <summary>
        /// The estimated pickup time.
        /// </summary>
        public DateTime? SHI_EstimatedPickupTime { get; set; }
        /// <summary>
        /// The estimated delivery time.
        /// </summary>
        public DateTime? SHI_EstimatedDeliveryTime { get; set; }
        /// <summary>
        /// The automatically calculated estimated pickup time. In contrast to <see cref="SHI_EstimatedPickupTime"/> this is always updated when the pickup address changes.
        /// </summary>
        public DateTime? SHI_AutomaticEstimatedPickupTime { get; set; }
        /// <summary>
        /// The automatically calculated estimated delivery time. In contrast to <see cref="SHI_EstimatedDeliveryTime"/> this is always updated when the delivery address changes.
        /// </summary>
        public DateTime? SHI_AutomaticEstimatedDeliveryTime { get; set; }
        /// <summary>
        /// The suggested estimated pickup time - used in the decide shipment history after recalculation or optimization or when adding the shipment to a tour (if not forced otherwise).
        /// </summary>
        public DateTime? SHI_EstimatedPickupTime_Suggestion { get; set; }
        /// <summary>
        /// The suggested estimated delivery time - used in the decide shipment history after recalculation or optimization or when adding the shipment to a tour (if not forced otherwise).
        /// </summary>
        public DateTime? SHI_EstimatedDeliveryTime_Suggestion { get; set; }
        /// <summary>
        /// The actual pickup time - used for the SMS notfication sent when the order is picked up.
        /// </summary>
        public DateTime? SHI_LogPickupTime { get; set; }
        /// <summary>
        /// The actual delivery time - used for the SMS notfication sent when the order is delivered.
        /// </summary>
        public DateTime? SHI_LogDeliveryTime { get; set; }
        /// <summary>
        /// The total drive time in minutes.
        /// </summary>
        public decimal? SHI_TimeMinutes { get; set; }
        /// <summary>
        /// The driving time in minutes - includes some factors and loader time etc.
        /// </summary>
        public decimal? SHI_DrivingTimeMinutes { get; set; }
        /// <summary>
        /// Original calculated driving time in minutes - only includes pure driving time between addresses without factors etc. for the road types:
        /// - from key vehicle property A_nV: Empty driving
        /// - from key vehicle property L_nV: Carrying and empty driving
        /// - from info vehicle property L_nV: Carrying and empty driving without space mark-up factors (also used in client tour report)
        /// </summary>
        public decimal? SHI_CalculatedDrivingTimeMinutes { get; set; }
        /// <summary>
        /// The total driven distance in km.
        /// </summary>
        public decimal? SHI_DistanceKM { get; set; }
        /// <summary>
        /// Original calculated driven distance in km - only includes pure driven distance between addresses without factors etc. for the road types:
        /// - from key vehicle property A_nV: Empty driving
        /// - from key vehicle property L_nV: Carrying and empty driving
        /// - from info vehicle property L_nV: Carrying and empty driving without space mark-up factors (also used in client tour report)
        /// </summary>
        public decimal? SHI_CalculatedDistanceKM { get; set; }
        /// <summary>
        /// The income - to be billed to the client.
        /// </summary>
        public decimal SHI_Income { get; set; }
        /// <summary>
        /// The indirect income (from subcontractor statistics) - the difference between value and cost of a subcontractor shipment that is to be billed to the client.
        /// </summary>
        public decimal SHI_IndirectIncome { get; set; }
        /// <summary>
        /// The internal subcontractor income - measures the difference between amount billed to client and invoice amount for the subcontractor.
        /// </summary>
        public decimal SHI_InternalIndirectIncome { get; set; }
        /// <summary>
        /// The cost - to be paid to the employee or unit driver.
        /// </summary>
        public decimal SHI_Cost { get; set; }
        /// <summary>
        /// The indirect cost (from subcontractor statistics) - the difference between value and cost of a subcontractor shipment that is to be paid to the subcontractor.
        /// </summary>
        public decimal SHI_IndirectCost { get; set; }
        /// <summary>
        /// The own cost - target costs paid for the order based on the order usage that are not paid to the driver based on his/her kpi key rate. Used values:
        /// - For our employee: <see cref="SHI_Cost"/>
        /// - For a subcontractor tour: Own cost (internal)
        /// - For a subcontractor consignment shipment: SHI_IndirectCost
        /// - For a savings collie: Small share of <see cref="SHI_Cost"/> based on the savings amount
        /// Basically this is used for user groups "Employees" and "Forwarders", while "Employees" can also claim savings on "Forwarders".
        /// A subcontractor consignment shipment has both.
        /// </summary>
        public decimal? RCU_Cost { get; set; }
        /// <summary>
        /// The indirect own  cost - target costs paid for the order based on the order usage that are not paid to the driver based on his/her kpi key rate. Used values:
        /// - For our employee: 0
        /// - For a subcontractor tour: Indirect own cost (internal)
        /// - For a subcontractor consignment shipment: SHI_Cost
        /// - For a savings collie: 0
        /// Basically this is used for user groups "Employees" and "Forwarders", while "Employees" can also claim savings on "Forwarders".
        /// A subcontractor consignment shipment has both.
        /// </summary>
        public decimal? RCU_IndirectCost { get; set; }
        /// <summary>
        /// The internal subcontractor cost - measures the difference between amount paid to subcontractor driver and invoice amount for the subcontractor.
        /// </summary>
        public decimal SHI_InternalIndirectCost { get; set; }
        /// <summary>
        /// The resource value (deprecated, replaced by fees or target costs) - the cost to be paid to a unit driver or subcontractor for transporting the shipment.
        /// </summary>
        public decimal SHI_ResourceValue { get; set; }
        /// <summary>
        /// The internal subcontractor resource value (deprecated, replaced by fees or target costs?) - measures the difference between amount paid to subcontractor and invoice amount for the subcontractor.
        /// </summary>
        public decimal SHI_InternalIndirectResourceValue { get; set; }
        /// <summary>
        /// The last change date and time.
        /// </summary>
        public DateTime SHI_Changed { get; set; }
        /// <summary>
        /// The shipment update counter. This tells, if estimated times or key rates shall be updated when saving the data access object.
        /// 
        /// Note that the estimated times shall be updated if:
        /// <para>- the driving time/distance (calculated based on the vehicle key properties A_nV/A_fV) is outdated (that means a previously available driving time/distance is now not available or vice versa) or</para>
        /// <para>- <see cref="SHI_ShipmentUpdateCounter">shipment update counter</see>, <see cref="SHI_ResourceSuggestionUpdateCounter">shipment resource suggestion update counter</see> and <see cref="SHI_SortingAndEstimatedTimesUpdateCounter">sorting and estimated times update counter</see> differ.</para>
        /// </summary>
        public byte SHI_ShipmentUpdateCounter { get; set; }
        /// <summary>
        /// The shipment cost update counter. This tells, if shipment costs shall be updated when saving the data access object.
        /// </summary>
        public byte SHI_ShipmentCostUpdateCounter { get; set; }
        /// <summary>
        /// The shipment resource suggestion update counter. This tells, if resource suggestions shall be updated when saving the data access object.
        /// </summary>
        public byte SHI_ResourceSuggestionUpdateCounter { get; set; }
        /// <summary>
        /// The sorting and estimated times update counter. This tells, if sorting and estimated times shall be updated when saving the data access object.
        /// </summary>
        public byte SHI_SortingAndEstimatedTimesUpdateCounter { get; set; }

        #endregion SHI Table

        /// <summary>
        /// The shipment assignments to tours.
        /// </summary>
        public List<ShipmentAssignment> ShipmentAssignments { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public Shipment()
        {
            // Starts empty rather than null, so callers can add tour assignments straight after
            // construction.
            ShipmentAssignments = new List<ShipmentAssignment>();
        }

        /// <summary>
        /// Loads this instance.
        /// </summary>
        /// <param name="dr">The dr.</param>
        public void Load(DataRow dr)
        {
            // Fills every property from one result row. The row must carry every column named
            // below, or the indexer throws. Direct casts unbox the stored value, so each such
            // column must be non-null and of exactly that type. An int cast on a bigint or
            // smallint column, or a DBNull, throws InvalidCastException.
            OFF_Id = (int)dr["OFF_Id"];
            // Required columns are cast directly. A database null here fails the load instead of
            // producing a default.
            SHI_Id = (int)dr["SHI_Id"];
            SHI_DEL_Id = (int)dr["SHI_DEL_Id"];
            // The consignment delivery ids may be null in the row and go through the Util helper.
            // Whatever value it yields for null is what the shipment carries.
            SHI_DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"]);
            SHI_DEL_Id_StatisticsConsignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_StatisticsConsignment"]);
            // The message, search setting, status and type ids are cast directly, so the query
            // must always supply them.
            SHI_DMS_Id = (int)dr["SHI_DMS_Id"];
            SHI_SSS_Id = (int)dr["SHI_SSS_Id"];
            SHI_STS_Id = (int)dr["SHI_STS_Id"];
            SHI_STY_Id = (int) dr["SHI_STY_Id"];
            // Both address ids are required. A shipment row without a pickup or delivery address
            // cannot be loaded.
            SHI_ADR_Id_From = (int)dr["SHI_ADR_Id_From"];
            SHI_ADR_Id_To = (int)dr["SHI_ADR_Id_To"];
            // The agreed resource is cast directly, while the driver, vehicle, trailer and
            // workshift ids below may be null.
            SHI_OFF_Id_Resource = (int)dr["SHI_OFF_Id_Resource"];
            // These ids are filled only in some flows, such as asynchronous linking or tour
            // assignment. They are read null-tolerant because the row may lack a value.
            SHI_EMP_Id = Util.CheckForNullInteger(dr["SHI_EMP_Id"]);
            SHI_VHC_Id = Util.CheckForNullInteger(dr["SHI_VHC_Id"]);
            SHI_VHC_Id_Trailer = Util.CheckForNullInteger(dr["SHI_VHC_Id_Trailer"]);
            SHI_WSE_Id = Util.CheckForNullInteger(dr["SHI_WSE_Id"]);
            SHI_SCO_Id = Util.CheckForNullInteger(dr["SHI_SCO_Id"]);
            // The tour branch and tour id are null-tolerant, since an unassigned shipment has no
            // tour.
            SHI_ROU_OFF_Id = Util.CheckForNullInteger(dr["SHI_ROU_OFF_Id"]);
            SHI_ROU_Id = Util.CheckForNullInteger(dr["SHI_ROU_Id"]);
            SHI_REG_Id = Util.CheckForNullInteger(dr["SHI_REG_Id"]);
            SHI_TRA_Id = Util.CheckForNullInteger(dr["SHI_TRA_Id"]);
            SHI_FBO_Id = Util.CheckForNullInteger(dr["SHI_FBO_Id"]);
            // The suggested resource is cast directly and must be present even when the suggested
            // driver and vehicle below are null.
            SHI_OFF_Id_Resource_Suggestion = (int)dr["SHI_OFF_Id_Resource_Suggestion"];
            SHI_EMP_Id_Suggestion = Util.CheckForNullInteger(dr["SHI_EMP_Id_Suggestion"]);
            SHI_VHC_Id_Suggestion = Util.CheckForNullInteger(dr["SHI_VHC_Id_Suggestion"]);
            // Bit columns unbox to bool and must be non-null.
            SHI_Locked = (bool)dr["SHI_Locked"];
            SHI_Trashed = (bool)dr["SHI_Trashed"];
            SHI_Problem = (bool)dr["SHI_Problem"];
            SHI_ValidOrder = (bool)dr["SHI_ValidOrder"];
            SHI_LatePickupCleared = (bool)dr["SHI_LatePickupCleared"];
            SHI_LateDeliveryCleared = (bool)dr["SHI_LateDeliveryCleared"];
            // SHI_Order and the shipment type index are required ints. Per the property comments,
            // the type index is 0 for shared and 1 for solo.
            SHI_Order = (int)dr["SHI_Order"];
            SHI_ShipmentTypeIndex = (int)dr["SHI_ShipmentTypeIndex"];
            // The address indexes keep null as null (int?). A missing index stays distinguishable
            // from index 0.
            SHI_AddressIndexFrom = Util.CheckForNullableInteger(dr["SHI_AddressIndexFrom"]);
            SHI_AddressIndexTo = Util.CheckForNullableInteger(dr["SHI_AddressIndexTo"]);
            SHI_AddressIndexFrom_Suggestion = Util.CheckForNullableInteger(dr["SHI_AddressIndexFrom_Suggestion"]);
            SHI_AddressIndexTo_Suggestion = Util.CheckForNullableInteger(dr["SHI_AddressIndexTo_Suggestion"]);
            // The sharing factor must be a decimal column; a float or double column would fail to
            // unbox.
            SHI_SharingFactor = (decimal)dr["SHI_SharingFactor"];
            // The shipment date stays nullable, unlike the four time-window bounds that follow.
            SHI_ShipmentDate = Util.CheckForNullableDate(dr["SHI_ShipmentDate"]);
            // The time-window bounds are non-nullable DateTime but read through the null helper. A
            // null column yields whatever date that helper substitutes, not null. Code comparing
            // windows, for example earliest pickup after latest delivery, sees that value.
            SHI_EarliestPickupDateTime = Util.CheckForNullDate(dr["SHI_EarliestPickupDateTime"]);
            SHI_LatestPickupDateTime = Util.CheckForNullDate(dr["SHI_LatestPickupDateTime"]);
            SHI_EarliestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_EarliestDeliveryDateTime"]);
            SHI_LatestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_LatestDeliveryDateTIme"]);
            // The time types go through the integer null helper, then cast to the enum. C# enum
            // casts accept any int without checking. An id with no matching member, or the
            // helper's null result, becomes an unnamed TTY_TimeType value.
            SHI_TTY_Id_EarliestPickupDate = (Tables.TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_EarliestPickupDate"]);
            SHI_TTY_Id_LatestPickupDate = (Tables.TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_LatestPickupDate"]);
            SHI_TTY_Id_EarliestDeliveryDate = (Tables.TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_EarliestDeliveryDate"]);
            SHI_TTY_Id_LatestDeliveryDate = (Tables.TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_LatestDeliveryDate"]);
            SHI_TTY_Id_EarliestPickupTime = (Tables.TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_EarliestPickupTime"]);
            SHI_TTY_Id_LatestPickupTime = (Tables.TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_LatestPickupTime"]);
            SHI_TTY_Id_EarliestDeliveryTime = (Tables.TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_EarliestDeliveryTime"]);
            SHI_TTY_Id_LatestDeliveryTime = (Tables.TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_LatestDeliveryTime"]);
            // Estimated, automatic, suggested and logged times all stay nullable. Null means not
            // calculated or not yet happened, distinct from any date.
            SHI_EstimatedPickupTime = Util.CheckForNullableDate(dr["SHI_EstimatedPickupTime"]);
            SHI_EstimatedDeliveryTime = Util.CheckForNullableDate(dr["SHI_EstimatedDeliveryTime"]);
            SHI_AutomaticEstimatedPickupTime = Util.CheckForNullableDate(dr["SHI_AutomaticEstimatedPickupTime"]);
            SHI_AutomaticEstimatedDeliveryTime = Util.CheckForNullableDate(dr["SHI_AutomaticEstimatedDeliveryTime"]);
            SHI_EstimatedPickupTime_Suggestion = Util.CheckForNullableDate(dr["SHI_EstimatedPickupTime_Suggestion"]);
            SHI_EstimatedDeliveryTime_Suggestion = Util.CheckForNullableDate(dr["SHI_EstimatedDeliveryTime_Suggestion"]);
            SHI_LogPickupTime = Util.CheckForNullableDate(dr["SHI_LogPickupTime"]);
            SHI_LogDeliveryTime = Util.CheckForNullableDate(dr["SHI_LogDeliveryTime"]);
            // Times and distances are nullable decimals. A missing calculation stays null rather
            // than 0 minutes or 0 km, which matters when deciding if driving data became available
            // or unavailable.
            SHI_TimeMinutes = Util.CheckForNullableDecimal(dr["SHI_TimeMinutes"]);
            SHI_DistanceKM = Util.CheckForNullableDecimal(dr["SHI_DistanceKM"]);
            SHI_CalculatedDistanceKM = Util.CheckForNullableDecimal(dr["SHI_CalculatedDistanceKM"]);
            SHI_DrivingTimeMinutes = Util.CheckForNullableDecimal(dr["SHI_DrivingTimeMinutes"]);
            SHI_CalculatedDrivingTimeMinutes = Util.CheckForNullableDecimal(dr["SHI_CalculatedDrivingTimeMinutes"]);
            // Money columns must be non-null decimals. The RCU own-cost values are not loaded
            // here.
            SHI_Income = (decimal)dr["SHI_Income"];
            SHI_IndirectIncome = (decimal)dr["SHI_IndirectIncome"];
            SHI_InternalIndirectIncome = (decimal)dr["SHI_InternalIndirectIncome"];
            SHI_Cost = (decimal)dr["SHI_Cost"];
            SHI_IndirectCost = (decimal)dr["SHI_IndirectCost"];
            SHI_InternalIndirectCost = (decimal)dr["SHI_InternalIndirectCost"];
            SHI_ResourceValue = (decimal)dr["SHI_ResourceValue"];
            SHI_InternalIndirectResourceValue = (decimal)dr["SHI_InternalIndirectResourceValue"];
            // SHI_Changed must be non-null.
            SHI_Changed = (DateTime)dr["SHI_Changed"];
            // The four update counters are tinyint columns unboxed to byte, range 0 to 255. A
            // smallint or int column would throw here. Comparing the shipment, resource-suggestion
            // and sorting counters decides whether estimated times are refreshed on save, so all
            // three must come from the same row.
            SHI_ShipmentUpdateCounter = (byte)dr["SHI_ShipmentUpdateCounter"];
            SHI_ShipmentCostUpdateCounter = (byte)dr["SHI_ShipmentCostUpdateCounter"];
            SHI_ResourceSuggestionUpdateCounter = (byte)dr["SHI_ResourceSuggestionUpdateCounter"];
            SHI_SortingAndEstimatedTimesUpdateCounter = (byte)dr["SHI_SortingAndEstimatedTimesUpdateCounter"];
        }

        #endregion Public Methods
    }
}
