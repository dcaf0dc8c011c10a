/*
 * Holds one delivery as a flat set of DEL_ column values plus lists of child records, and fills
 * itself from a single DataRow. The constructor gives the strings it sets and every child list a
 * non-null starting value. Load then overwrites the scalar properties from the row, including the
 * CPR_, CRE_ and RCU_ values and OFF_Id, which come from that same row. Load never touches the
 * child lists, so they stay empty until other code adds to them. DeliveryScanningStub implements
 * the same IDeliveryScanningStubData interface and carries a small subset of these members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

/// <summary>
/// Marked [Serializable]; with System.Text.Json, every public property with a getter is written
/// except PackagesStubs, which carries [JsonIgnore].
/// </summary>
[Serializable]
public class Delivery : ModelBase, IDeliveryScanningStubData
{
    /// <summary>
    /// Load casts DEL_Id, DEL_DCT_Id, DEL_STS_Id, DEL_PST_Id, DEL_PLI_Id, DEL_PVT_Id, DEL_CUS_Id,
    /// both address ids, DEL_USR_Id_Created and DEL_DIS_Id straight to int, so those columns must
    /// be present and non-null. The other integer ids in this group go through
    /// Util.CheckForNullInteger instead, because their columns may be DBNull.
    /// </summary>
    public int DEL_Id { get; set; }
    public int DEL_DCT_Id { get; set; } // This will also be referred to as "relation type".
    /// <summary>
    /// Read with Util.CheckForNullInteger rather than a cast, because the column may be DBNull; the
    /// property is a plain int, so it still holds a number after loading.
    /// </summary>
    public int DEL_DEL_Id_Combination { get; set; } // If this is one part, the other part(s) will be represented by records with this DEL_Id value for DEL_DEL_Id_Combination. Multi-leg should not use this.
    public int DEL_STS_Id { get; set; }
    public int DEL_PLI_Id { get; set; }
    public int DEL_PST_Id { get; set; }
    public int DEL_PVT_Id { get; set; }
    public int DEL_CUS_Id { get; set; }
    public int DEL_REG_Id { get; set; }
    public int DEL_CNT_Id { get; set; }
    /// <summary>
    /// Both address ids are mandatory in Load, and a DBNull in either column throws
    /// InvalidCastException.
    /// </summary>
    public int DEL_ADR_Id_Start { get; set; }
    public int DEL_ADR_Id_End { get; set; }
    public int DEL_USR_Id_Created { get; set; }
    public int DEL_TRA_Id { get; set; }
    public int DEL_QUS_Id { get; set; }

    /// <summary>
    /// Reference to the group a delivery is related to. This is not used for multi-leg.
    /// </summary>
    public int DEL_DIS_Id { get; set; }

    public int DEL_POT_Id { get; set; }
    public int DEL_TFR_Id { get; set; }
    public int DEL_TST_Id { get; set; }
    /// <summary>
    /// DEL_CreateDate is cast directly and must be non-null. DEL_OrderDate passes through
    /// Util.CheckForNullDate, but its property is also non-nullable, so some DateTime always ends
    /// up in it.
    /// </summary>
    public DateTime DEL_CreateDate { get; set; }
    public DateTime DEL_OrderDate { get; set; }
    /// <summary>
    /// These four timestamps are nullable, so a message with no send time can be held as no value.
    /// Load reads them with Util.CheckForNullableDate instead of a cast.
    /// </summary>
    public DateTime? DEL_DateSelectionMessageSent { get; set; }
    public DateTime? DEL_ETAMessageSent { get; set; }
    public DateTime? DEL_InfoMessageSent { get; set; }
    public DateTime? DEL_TimeWindowMessageSent { get; set; }
    /// <summary>
    /// The flags from here to DEL_ScheduledTemplate are cast straight from the row with (bool), so
    /// each column must be a non-null bit; a DBNull throws InvalidCastException.
    /// </summary>
    public bool DEL_AllowDeliveryNotHome { get; set; }
    public bool DEL_DateSelectionDone { get; set; }
    public bool DEL_CombinationOrder { get; set; }
    public bool DEL_Trashed { get; set; }
    public bool DEL_Missed { get; set; }
    public bool DEL_ValidOrder { get; set; }
    public bool DEL_ScheduledTemplate { get; set; } // When this is set to true, the order text, etc., will be considered stencil information, rather than descriptions for a specific order.
    /// <summary>
    /// The constructor starts these strings as string.Empty, but Load casts most DEL_ strings with
    /// (string), which throws on DBNull. Among the DEL_ strings, only DEL_ExternalId uses
    /// Util.CheckForNullString, and DEL_Guid uses ToString.
    /// </summary>
    public string DEL_ProjectNumber { get; set; }
    public string DEL_GoodsType { get; set; }
    public string DEL_Text { get; set; }
    public string DEL_ExtraText { get; set; }
    public string DEL_SenderInstruction { get; set; }
    public string DEL_ExternalMessage { get; set; }
    public string DEL_TimeFailureComment { get; set; }
    /// <summary>
    /// Entered values and their Calculated counterparts are separate nullable columns, each read on
    /// its own. Load does not derive one from the other, so keeping them in step is up to whoever
    /// writes the row.
    /// </summary>
    public decimal? DEL_Volume { get; set; }
    public decimal? DEL_Area { get; set; }
    public decimal? DEL_LoadMeter { get; set; }
    public decimal? DEL_Weight { get; set; }
    public int? DEL_Packages { get; set; }
    public decimal? DEL_CalculatedVolume { get; set; }
    public decimal? DEL_CalculatedArea { get; set; }
    public decimal? DEL_CalculatedLoadMeter { get; set; }
    public decimal? DEL_CalculatedWeight { get; set; }
    public int? DEL_CalculatedPackages { get; set; }
    /// <summary>
    /// DEL_PricingWeight is read from its own column; nothing in this class ties it to DEL_Weight
    /// or DEL_CalculatedWeight.
    /// </summary>
    public decimal? DEL_PricingWeight { get; set; }
    /// <summary>
    /// Time, distance and driving time each come in an entered and a Calculated pair, like the
    /// measures above. DEL_TimeMinutes and DEL_DrivingTimeMinutes are separate columns.
    /// </summary>
    public decimal? DEL_TimeMinutes { get; set; }
    public decimal? DEL_CalculatedTimeMinutes { get; set; }
    public decimal? DEL_DistanceKM { get; set; }
    public decimal? DEL_CalculatedDistanceKM { get; set; }
    public decimal? DEL_DrivingTimeMinutes { get; set; }
    public decimal? DEL_CalculatedDrivingTimeMinutes { get; set; }
    public string DEL_FreightBill { get; set; }
    public string DEL_SenderReference { get; set; }
    public string DEL_ReceiverReference { get; set; }
    /// <summary>
    /// There are five extra dimensions and five extra ids, numbered in parallel. The dimensions and
    /// their calculated pairs are nullable decimals, while the ids are strings that Load casts
    /// directly, so their columns must be non-null.
    /// </summary>
    public decimal? DEL_ExtraDimension1 { get; set; }
    public decimal? DEL_ExtraDimension2 { get; set; }
    public decimal? DEL_ExtraDimension3 { get; set; }
    public decimal? DEL_ExtraDimension4 { get; set; }
    public decimal? DEL_ExtraDimension5 { get; set; }
    public decimal? DEL_CalculatedExtraDimension1 { get; set; }
    public decimal? DEL_CalculatedExtraDimension2 { get; set; }
    public decimal? DEL_CalculatedExtraDimension3 { get; set; }
    public decimal? DEL_CalculatedExtraDimension4 { get; set; }
    public decimal? DEL_CalculatedExtraDimension5 { get; set; }
    public string DEL_ExtraId1 { get; set; }
    public string DEL_ExtraId2 { get; set; }
    public string DEL_ExtraId3 { get; set; }
    public string DEL_ExtraId4 { get; set; }
    public string DEL_ExtraId5 { get; set; }
    public string DEL_ExternalId { get; set; }

    /// <summary>
    /// Kept as a string. Load calls ToString on the column value instead of casting, so a
    /// uniqueidentifier column, a string column or DBNull is accepted without a cast exception.
    /// </summary>
    public string DEL_Guid { get; set; }
    /// <summary>
    /// The CPR_, CRE_ and RCU_ values are not DEL_ columns, but Load reads them from the same
    /// DataRow. The query that feeds Load must therefore return them as well, or the DataRow
    /// indexer throws ArgumentException.
    /// </summary>
    public string CPR_Name { get; set; }
    public string CPR_Descr { get; set; }
    public string CPR_Code { get; set; }
    public string CRE_Name { get; set; }
    public string CRE_Phone { get; set; }
    public string CRE_MobilePhone { get; set; }
    /// <summary>
    /// DEL_Dispatch and DEL_DispatchRevoked are set independently from their own columns, and
    /// nothing in this class stops both from being true.
    /// </summary>
    public bool DEL_Dispatch { get; set; }
    public bool DEL_DispatchRevoked { get; set; }
    /// <summary>
    /// DEL_Changed and DEL_ScanningStubsUpdateCounter also exist on DeliveryScanningStub, so a full
    /// delivery and its scanning stub carry the same change stamp and counter.
    /// </summary>
    public DateTime DEL_Changed { get; set; }
    /// <summary>
    /// Both counters are bytes, so they range from 0 to 255. Load's (byte) cast unboxes, which
    /// needs the column to arrive as exactly System.Byte (tinyint); an int column throws
    /// InvalidCastException.
    /// </summary>
    public byte DEL_DeliveryUpdateCounter { get; set; }
    public byte DEL_ScanningStubsUpdateCounter { get; set; }
    /// <summary>
    /// The RCU_ money values are nullable decimals read with Util.CheckForNullableDecimal.
    /// </summary>
    public decimal? RCU_Income { get; set; }
    public decimal? RCU_IndirectIncome { get; set; }
    public decimal? RCU_Cost { get; set; }
    public decimal? RCU_IndirectCost { get; set; }
    public decimal? RCU_ResourceValue { get; set; }

    // Child properties
    public List<Address> Addresses { get; set; }
    public List<Shipment> Shipments { get; set; }
    public List<TrashedShipment> TrashedShipments { get; set; }
    public List<ContainerItem> ContainerItems { get; set; }
    public List<DeliveryCapacity> DeliveryCapacities { get; set; }
    public List<DeliveryDeliveryOption> DeliveryOptions { get; set; }
    public List<FreightBillScan> FreightBillScans { get; set; }
    public List<Package> Packages { get; set; }
    public List<PackageScan> PackageScans { get; set; }
    public List<LoadCarrierScan> LoadCarrierScans { get; set; }
    public List<PriceItem> PriceItems { get; set; }
    public List<QueryReply> QueryReplies { get; set; }
    public List<ProofOfDelivery> ProofOfDeliveries { get; set; }
    public List<PriceAddService> PriceAddServices { get; set; }
    public List<DeliveryQuery> DeliveryQueries { get; set; }
    public List<Damage> Damages { get; set; }
    public List<DeliveryProduct> DeliveryProducts { get; set; }
    public List<Attachment> DeliveryAttachments { get; set; }
    public List<DeliveryLooseItemBalance> DeliveryLooseItemBalances { get; set; }
    public List<Lock> Locks { get; set; }
    public List<ConsignmentAddress> ConsignmentAddresses { get; set; }

    /// <summary>
    /// Get-only and marked [JsonIgnore], so JSON serialization neither writes nor reads it.
    /// </summary>
    [JsonIgnore] public List<PackageStub> PackagesStubs { get; }

    /// <summary>
    /// Uses collection expressions to give each child list an empty List, and sets the listed
    /// strings to string.Empty. An instance built this way, including one created by
    /// System.Text.Json through this parameterless constructor, starts without nulls in those
    /// members.
    /// </summary>
    public Delivery() : base()
    {
        DEL_ProjectNumber = string.Empty;
        DEL_GoodsType = string.Empty;
        DEL_Text = string.Empty;
        DEL_ExtraText = string.Empty;
        DEL_SenderInstruction = string.Empty;
        DEL_ExternalMessage = string.Empty;
        DEL_FreightBill = string.Empty;
        DEL_SenderReference = string.Empty;
        DEL_ReceiverReference = string.Empty;
        DEL_ExtraId1 = string.Empty;
        DEL_ExtraId2 = string.Empty;
        DEL_ExtraId3 = string.Empty;
        DEL_ExtraId4 = string.Empty;
        DEL_ExtraId5 = string.Empty;
        DEL_ExternalId = string.Empty;
        DEL_Guid = string.Empty;
        Addresses = [];
        Shipments = [];
        TrashedShipments = [];
        ContainerItems = [];
        DeliveryCapacities = [];
        DeliveryOptions = [];
        FreightBillScans = [];
        Packages = [];
        PackageScans = [];
        LoadCarrierScans = [];
        PriceItems = [];
        QueryReplies = [];
        ProofOfDeliveries = [];
        PriceAddServices = [];
        DeliveryQueries = [];
        Damages = [];
        DeliveryProducts = [];
        DeliveryAttachments = [];
        DeliveryLooseItemBalances = [];
        Locks = [];
        ConsignmentAddresses = [];
    }

    /// <summary>
    /// Static, with an empty body. Load calls it first, the same opening step the other model
    /// classes here take; in some of those classes this step sets OFF_Id.
    /// </summary>
    public static void LoadAsSearchResult(DataRow dr)
    {
        // If Delivery was loaded as a search result, this does nothing, because the model for searches is of type DeliverySearchResult.
    }

    /// <summary>
    /// Copies one row into the scalar properties, column by column. A directly cast column must be
    /// present, non-null and of the exact CLR type: int, bool, DateTime, string or byte. The
    /// Util.CheckFor helpers handle columns that may be DBNull. A missing column throws
    /// ArgumentException, and a failure part-way leaves the properties read before it already
    /// overwritten.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        // OFF_Id is a member of ModelBase; it is read here from the same row and must be non-null.
        OFF_Id = (int)dr["OFF_Id"];
        DEL_Id = (int)dr["DEL_Id"];
        DEL_DCT_Id = (int)dr["DEL_DCT_Id"];
        DEL_DEL_Id_Combination = Util.CheckForNullInteger(dr["DEL_DEL_Id_Combination"]);
        DEL_STS_Id = (int)dr["DEL_STS_Id"];
        DEL_PST_Id = (int)dr["DEL_PST_Id"];
        DEL_PLI_Id = (int)dr["DEL_PLI_Id"];
        DEL_PVT_Id = (int)dr["DEL_PVT_Id"];
        DEL_CUS_Id = (int)dr["DEL_CUS_Id"];
        DEL_REG_Id = Util.CheckForNullInteger(dr["DEL_REG_Id"]);
        DEL_CNT_Id = Util.CheckForNullInteger(dr["DEL_CNT_Id"]);
        DEL_ADR_Id_Start = (int)dr["DEL_ADR_Id_Start"];
        DEL_ADR_Id_End = (int)dr["DEL_ADR_Id_End"];
        DEL_USR_Id_Created = (int)dr["DEL_USR_Id_Created"];
        DEL_TRA_Id = Util.CheckForNullInteger(dr["DEL_TRA_Id"]);
        DEL_QUS_Id = Util.CheckForNullInteger(dr["DEL_QUS_Id"]);
        DEL_DIS_Id = (int)dr["DEL_DIS_Id"];
        DEL_TFR_Id = Util.CheckForNullInteger(dr["DEL_TFR_Id"]);
        DEL_POT_Id = Util.CheckForNullInteger(dr["DEL_POT_Id"]);
        DEL_TST_Id = Util.CheckForNullInteger(dr["DEL_TST_Id"]);
        DEL_AllowDeliveryNotHome = (bool)dr["DEL_AllowDeliveryNotHome"];
        DEL_CreateDate = (DateTime)dr["DEL_CreateDate"];
        // Goes through a helper even though the property cannot be null, unlike DEL_CreateDate two
        // lines above, which is cast.
        DEL_OrderDate = Util.CheckForNullDate(dr["DEL_OrderDate"]);
        DEL_DateSelectionMessageSent = Util.CheckForNullableDate(dr["DEL_DateSelectionMessageSent"]);
        DEL_ETAMessageSent = Util.CheckForNullableDate(dr["DEL_ETAMessageSent"]);
        DEL_InfoMessageSent = Util.CheckForNullableDate(dr["DEL_InfoMessageSent"]);
        DEL_TimeWindowMessageSent = Util.CheckForNullableDate(dr["DEL_TimeWindowMessageSent"]);
        DEL_DateSelectionDone = (bool)dr["DEL_DateSelectionDone"];
        DEL_CombinationOrder = (bool)dr["DEL_CombinationOrder"];
        DEL_Trashed = (bool)dr["DEL_Trashed"];
        DEL_Missed = (bool)dr["DEL_Missed"];
        DEL_ValidOrder = (bool)dr["DEL_ValidOrder"];
        DEL_ScheduledTemplate = (bool)dr["DEL_ScheduledTemplate"];
        DEL_ProjectNumber = (string)dr["DEL_ProjectNumber"];
        DEL_GoodsType = (string)dr["DEL_GoodsType"];
        DEL_Text = (string)dr["DEL_Text"];
        DEL_ExtraText = (string)dr["DEL_ExtraText"];
        DEL_SenderInstruction = (string)dr["DEL_SenderInstruction"];
        DEL_ExternalMessage = (string)dr["DEL_ExternalMessage"];
        DEL_TimeFailureComment = (string)dr["DEL_TimeFailureComment"];
        DEL_Volume = Util.CheckForNullableDecimal(dr["DEL_Volume"]);
        DEL_Area = Util.CheckForNullableDecimal(dr["DEL_Area"]);
        DEL_LoadMeter = Util.CheckForNullableDecimal(dr["DEL_LoadMeter"]);
        DEL_Weight = Util.CheckForNullableDecimal(dr["DEL_Weight"]);
        DEL_Packages = Util.CheckForNullableInteger(dr["DEL_Packages"]);
        DEL_CalculatedVolume = Util.CheckForNullableDecimal(dr["DEL_CalculatedVolume"]);
        DEL_CalculatedArea = Util.CheckForNullableDecimal(dr["DEL_CalculatedArea"]);
        DEL_CalculatedLoadMeter = Util.CheckForNullableDecimal(dr["DEL_CalculatedLoadMeter"]);
        DEL_CalculatedWeight = Util.CheckForNullableDecimal(dr["DEL_CalculatedWeight"]);
        DEL_CalculatedPackages = Util.CheckForNullableInteger(dr["DEL_CalculatedPackages"]);
        DEL_PricingWeight = Util.CheckForNullableDecimal(dr["DEL_PricingWeight"]);
        DEL_TimeMinutes = Util.CheckForNullableDecimal(dr["DEL_TimeMinutes"]);
        DEL_CalculatedTimeMinutes = Util.CheckForNullableDecimal(dr["DEL_CalculatedTimeMinutes"]);
        DEL_DistanceKM = Util.CheckForNullableDecimal(dr["DEL_DistanceKM"]);
        DEL_CalculatedDistanceKM = Util.CheckForNullableDecimal(dr["DEL_CalculatedDistanceKM"]);
        DEL_DrivingTimeMinutes = Util.CheckForNullableDecimal(dr["DEL_DrivingTimeMinutes"]);
        DEL_CalculatedDrivingTimeMinutes = Util.CheckForNullableDecimal(dr["DEL_CalculatedDrivingTimeMinutes"]);
        DEL_FreightBill = (string)dr["DEL_FreightBill"];
        DEL_SenderReference = (string)dr["DEL_SenderReference"];
        DEL_ReceiverReference = (string)dr["DEL_ReceiverReference"];
        DEL_ExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension1"]);
        DEL_ExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension2"]);
        DEL_ExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension3"]);
        DEL_ExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension4"]);
        DEL_ExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension5"]);
        DEL_CalculatedExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension1"]);
        DEL_CalculatedExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension2"]);
        DEL_CalculatedExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension3"]);
        DEL_CalculatedExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension4"]);
        DEL_CalculatedExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension5"]);
        DEL_ExtraId1 = (string)dr["DEL_ExtraId1"];
        DEL_ExtraId2 = (string)dr["DEL_ExtraId2"];
        DEL_ExtraId3 = (string)dr["DEL_ExtraId3"];
        DEL_ExtraId4 = (string)dr["DEL_ExtraId4"];
        DEL_ExtraId5 = (string)dr["DEL_ExtraId5"];
        // DEL_ExternalId is the only DEL_ string here read through Util.CheckForNullString; its
        // neighbours use (string) casts.
        DEL_ExternalId = Util.CheckForNullString(dr["DEL_ExternalId"]);
        // ToString rather than a cast, so the column's type does not have to be string.
        DEL_Guid = dr["DEL_Guid"].ToString();
        // All six CPR_ and CRE_ strings use Util.CheckForNullString, so these joined columns may
        // be DBNull, though they must still exist in the row.
        CPR_Name = Util.CheckForNullString(dr["CPR_Name"]);
        CPR_Descr = Util.CheckForNullString(dr["CPR_Descr"]);
        CPR_Code = Util.CheckForNullString(dr["CPR_Code"]);
        CRE_Name = Util.CheckForNullString(dr["CRE_Name"]);
        CRE_Phone = Util.CheckForNullString(dr["CRE_Phone"]);
        CRE_MobilePhone = Util.CheckForNullString(dr["CRE_MobilePhone"]);
        DEL_Dispatch = (bool)dr["DEL_Dispatch"];
        DEL_DispatchRevoked = (bool)dr["DEL_DispatchRevoked"];
        DEL_Changed = (DateTime)dr["DEL_Changed"];
        // Both counters need a tinyint column, because unboxing to byte fails for any other
        // numeric type.
        DEL_DeliveryUpdateCounter = (byte)dr["DEL_DeliveryUpdateCounter"];
        DEL_ScanningStubsUpdateCounter = (byte)dr["DEL_ScanningStubsUpdateCounter"];
        RCU_Income = Util.CheckForNullableDecimal(dr["RCU_Income"]);
        RCU_IndirectIncome = Util.CheckForNullableDecimal(dr["RCU_IndirectIncome"]);
        RCU_Cost = Util.CheckForNullableDecimal(dr["RCU_Cost"]);
        RCU_IndirectCost = Util.CheckForNullableDecimal(dr["RCU_IndirectCost"]);
        RCU_ResourceValue = Util.CheckForNullableDecimal(dr["RCU_ResourceValue"]);
    }
}
