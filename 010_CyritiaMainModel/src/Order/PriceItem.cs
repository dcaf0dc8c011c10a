/*
 * Holds one order price line as a flat set of PIT_ columns. These are integer keys to related
 * records, text identifiers, nullable decimal amounts, a contractor invoice date and boolean
 * flags, many of them manual-edit markers. Load copies one DataRow into the PIT_ columns and
 * OFF_Id, then calls SetOriginalValues as its last step. Shipment, ResourceCreditingUnit,
 * MainPriceItemGuid and the JsonIgnore session fields are not touched by Load, so other code must
 * fill them. Id is an alias of PIT_Id, so setting either one changes both.
 */
using Newtonsoft.Json;
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;
using System.Runtime.Serialization;

namespace Cyritia.Main.Model.Order
{
    public class PriceItem : OrderModelBase
    {
        /// <summary>
        /// Overrides the base Id as a pass-through to PIT_Id with no storage of its own, so
        /// base-class code that reads or writes Id acts on the price item key.
        /// </summary>
        public override int Id
        {
            get { return PIT_Id; }
            set { PIT_Id = value; }
        }

        public int PIT_Id { get; set; }
        /// <summary>
        /// Keys that Load reads through Util.CheckForNullInteger are non-nullable int. Whatever
        /// that helper yields for a database null lands here as a plain number, and afterwards it
        /// can't be told apart from a stored value.
        /// </summary>
        public int PIT_PIT_Id { get; set; }
        public int PIT_PIT_Id_Combination { get; set; }  // Kombinationsrelation (nur wenn delete oder update)
        public int PIT_DEL_Id { get; set; }
        public int PIT_SHI_Id { get; set; }
        public int PIT_PCC_Id { get; set; }
        public int PIT_PCC_Id_MainItem { get; set; }
        public int PIT_PIY_Id { get; set; }       
        public int PIT_TAX_Id { get; set; }
        public int PIT_RPC_Id { get; set; }
        public int PIT_ACR_Id { get; set; }
        public int PIT_USR_Id { get; set; }
        public int PIT_RPS_Id { get; set; }
        public int PIT_MAS_Id { get; set; }
        public int PIT_PCU_Id_Unit1 { get; set; }
        public int PIT_PCU_Id_Unit2 { get; set; }
        public int PIT_PRG_Id { get; set; }
        public int PIT_RCU_Id { get; set; }
        public int PIT_DIS_Id { get; set; }
        public int PIT_DEO_Id { get; set; }
        public int PIT_DCO_Id { get; set; }
        public int PIT_TCG_Id { get; set; }
        public int PIT_CUR_Id { get; set; }
        public int PIT_PRO_Id { get; set; }
        public int PIT_RCS_Id { get; set; }

        /// <summary>
        /// These two have no initializer, but the constructor sets them to empty. A freshly built
        /// PriceItem therefore has no null string property.
        /// </summary>
        public string PIT_ExternalId { get; set; }
        public string PIT_ExternalGuid { get; set; }
        public string PIT_Descr { get; set; } = "";
        public string PIT_ExtraId1 { get; set; } = "";
        public string PIT_ExtraId2 { get; set; } = "";
        public string PIT_ExtraId3 { get; set; } = "";
        public string PIT_ExtraId4 { get; set; } = "";
        public string PIT_ExtraId5 { get; set; } = "";
        public string PIT_ExtraId6 { get; set; } = "";
        public string PIT_ExtraId7 { get; set; } = "";
        public string PIT_ExtraId8 { get; set; } = "";
        public string PIT_ContractorInvoiceNo { get; set; } = "";

        /// <summary>
        /// Being decimal?, each amount can hold null as well as zero. Load fills them through
        /// Util.CheckForNullableDecimal rather than a direct cast.
        /// </summary>
        public decimal? PIT_Quantity { get; set; }
        public decimal? PIT_Unit1Quantity { get; set; }
        public decimal? PIT_Unit2Quantity { get; set; }
        public decimal? PIT_UnitPrice { get; set; }
        public decimal? PIT_UnitPriceResource { get; set; }
        public decimal? PIT_FixedPrice { get; set; }
        public decimal? PIT_FixedPriceResource { get; set; }
        public decimal? PIT_DiscountFactor { get; set; }
        public decimal? PIT_DiscountAmount { get; set; }
        public decimal? PIT_KickBackFactor { get; set; }
        public decimal? PIT_KickBackAmount { get; set; }
        public decimal? PIT_ContractorExpectedCost { get; set; }
        public decimal? PIT_Price_Standard { get; set; }

        /// <summary>
        /// NodaTime LocalDate is a date without time of day or zone, so the contractor invoice date
        /// carries neither.
        /// </summary>
        public LocalDate? PIT_ContractorInvoiceDate { get; set; }

        public bool PIT_NoFuelExtra { get; set; }
        public bool PIT_NoFuelExtraResource { get; set; }
        public bool PIT_NoCurrencyExtra { get; set; }
        public bool PIT_ConstructionService { get; set; }
        public bool PIT_NotResourceConstructionService { get; set; }
        public bool PIT_Credit { get; set; }
        public bool PIT_Invoice { get; set; }
        /// <summary>
        /// The ManualEdit flags are plain auto-properties loaded one to one from their columns.
        /// Nothing in this class sets them when a price, quantity or factor property is assigned.
        /// </summary>
        public bool PIT_ManualEditUnitPrice { get; set; }
        public bool PIT_ManualEditUnitPriceResource { get; set; }
        public bool PIT_ManualEditFixedPrice { get; set; }
        public bool PIT_ManualEditFixedPriceResource { get; set; }
        public bool PIT_ManualEditQuantity { get; set; }
        public bool PIT_ManualEditUnit1Quantity { get; set; }
        public bool PIT_ManualEditUnit2Quantity { get; set; }
        public bool PIT_ManualEditDiscountFactor { get; set; }
        public bool PIT_ManualEditDiscountAmount { get; set; }
        public bool PIT_ManualEditKickBackFactor { get; set; }
        public bool PIT_ManualEditKickBackAmount { get; set; }
        public bool PIT_ManualEditContractorExpectedCost { get; set; }
        public bool PIT_ManualEditCurrency { get; set; }
        public bool PIT_ManualEdit { get; set; }
        public bool PIT_ContractorInvoiceDone { get; set; }
        public bool PIT_ContractorInvoiceManualEdit { get; set; }
        public bool PIT_Automatic { get; set; }



        /// <summary>
        /// Used as json for integration
        /// </summary>
        [DataMember]
        public ResourceCreditingUnit ResourceCreditingUnit { get; set; }
        public Shipment Shipment { get; set; }
        public Guid? MainPriceItemGuid { get; set; }

        /// <summary>
        /// JsonIgnore keeps Newtonsoft.Json from writing or reading this flag. After
        /// deserialization it holds the initializer's false unless code sets it.
        /// </summary>
        [JsonIgnore]
        public bool ForceNewState { get; set; } = false;

        // session temp
        [JsonIgnore]
        public Guid tmpGuid { get; set; }
        /// <summary>
        /// Skipped in JSON like the two fields above, so it is false on every new or deserialized
        /// instance and Load never changes it.
        /// </summary>
        [JsonIgnore]
        public bool SavedPricesLoaded { get; set; }

        /// <summary>
        /// Gives PIT_ExternalId and PIT_ExternalGuid their only non-null starting value and sets
        /// the extra ids and invoice number to empty as well.
        /// </summary>
        public PriceItem()
        {
            PIT_ExtraId1 = string.Empty;
            PIT_ExtraId2 = string.Empty;
            PIT_ExtraId3 = string.Empty;
            PIT_ExtraId4 = string.Empty;
            PIT_ExtraId5 = string.Empty;
            PIT_ExtraId6 = string.Empty;
            PIT_ExtraId7 = string.Empty;
            PIT_ExtraId8 = string.Empty;
            PIT_ContractorInvoiceNo = string.Empty;

            PIT_ExternalId = string.Empty;
            PIT_ExternalGuid = string.Empty;
        }

        /// <summary>
        /// Expects a row with an OFF_Id column plus every PIT_ column named below; a missing column
        /// makes the DataRow indexer throw ArgumentException. Values cast directly to int, string
        /// or bool must not be DBNull, because unboxing DBNull.Value throws InvalidCastException.
        /// Only columns handed to a Util helper may be null. For example, a row whose PIT_Descr is
        /// null fails at that line after the earlier properties are already set, leaving the object
        /// partly loaded.
        /// </summary>
        public void Load(DataRow dr)
        {
            // OFF_Id is not declared in this class; it comes from the base type.
            OFF_Id = (int)dr["OFF_Id"];
            PIT_Id = (int)dr["PIT_Id"];
            PIT_PIT_Id = Util.CheckForNullInteger(dr["PIT_PIT_Id"]);
            PIT_PIT_Id_Combination = Util.CheckForNullInteger(dr["PIT_PIT_Id_Combination"]);
            PIT_DEL_Id = Util.CheckForNullInteger(dr["PIT_DEL_Id"]);
            PIT_SHI_Id = Util.CheckForNullInteger(dr["PIT_SHI_Id"]);
            // PIT_PCC_Id, PIT_PIY_Id, PIT_USR_Id and PIT_DIS_Id are cast directly, so these key
            // columns must be filled in every row. The neighbouring keys go through
            // CheckForNullInteger.
            PIT_PCC_Id = (int)dr["PIT_PCC_Id"];
            PIT_PCC_Id_MainItem = Util.CheckForNullInteger(dr["PIT_PCC_Id_MainItem"]);
            PIT_PIY_Id = (int)dr["PIT_PIY_Id"];
            PIT_TAX_Id = Util.CheckForNullInteger(dr["PIT_TAX_Id"]);
            PIT_RPC_Id = Util.CheckForNullInteger(dr["PIT_RPC_Id"]);
            PIT_ACR_Id = Util.CheckForNullInteger(dr["PIT_ACR_Id"]);
            PIT_USR_Id = (int)dr["PIT_USR_Id"];
            PIT_RPS_Id = Util.CheckForNullInteger(dr["PIT_RPS_Id"]);
            PIT_MAS_Id = Util.CheckForNullInteger(dr["PIT_MAS_Id"]);
            PIT_PCU_Id_Unit1 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit1"]);
            PIT_PCU_Id_Unit2 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit2"]);
            PIT_PRG_Id = Util.CheckForNullInteger(dr["PIT_PRG_Id"]);
            PIT_RCU_Id = Util.CheckForNullInteger(dr["PIT_RCU_Id"]);
            PIT_DIS_Id = (int)dr["PIT_DIS_Id"];
            PIT_DEO_Id = Util.CheckForNullInteger(dr["PIT_DEO_Id"]);
            PIT_DCO_Id = Util.CheckForNullInteger(dr["PIT_DCO_Id"]);
            PIT_TCG_Id = Util.CheckForNullInteger(dr["PIT_TCG_Id"]);
            PIT_CUR_Id = Util.CheckForNullInteger(dr["PIT_CUR_Id"]);
            PIT_PRO_Id = Util.CheckForNullInteger(dr["PIT_PRO_Id"]);
            // Descr, the eight extra ids and the contractor invoice number are cast straight to
            // string, so each of these columns must be non-null in the row.
            PIT_Descr = (string)dr["PIT_Descr"];
            PIT_ExtraId1 = (string)dr["PIT_ExtraId1"];
            PIT_ExtraId2 = (string)dr["PIT_ExtraId2"];
            PIT_ExtraId3 = (string)dr["PIT_ExtraId3"];
            PIT_ExtraId4 = (string)dr["PIT_ExtraId4"];
            PIT_ExtraId5 = (string)dr["PIT_ExtraId5"];
            PIT_ExtraId6 = (string)dr["PIT_ExtraId6"];
            PIT_ExtraId7 = (string)dr["PIT_ExtraId7"];
            PIT_ExtraId8 = (string)dr["PIT_ExtraId8"];
            PIT_ContractorInvoiceNo = (string)dr["PIT_ContractorInvoiceNo"];
            // PIT_ExternalId is cast directly and must be non-null, while PIT_ExternalGuid on the
            // next line goes through CheckForNullString.
            PIT_ExternalId = (string)dr["PIT_ExternalId"];
            PIT_ExternalGuid = Util.CheckForNullString(dr["PIT_ExternalGuid"]);
            PIT_Quantity = Util.CheckForNullableDecimal(dr["PIT_Quantity"]);
            PIT_Unit1Quantity = Util.CheckForNullableDecimal(dr["PIT_Unit1Quantity"]);
            PIT_Unit2Quantity = Util.CheckForNullableDecimal(dr["PIT_Unit2Quantity"]);
            PIT_UnitPrice = Util.CheckForNullableDecimal(dr["PIT_UnitPrice"]);
            PIT_UnitPriceResource = Util.CheckForNullableDecimal(dr["PIT_UnitPriceResource"]);
            PIT_FixedPrice = Util.CheckForNullableDecimal(dr["PIT_FixedPrice"]);
            PIT_FixedPriceResource = Util.CheckForNullableDecimal(dr["PIT_FixedPriceResource"]);
            PIT_DiscountFactor = Util.CheckForNullableDecimal(dr["PIT_DiscountFactor"]);
            PIT_DiscountAmount = Util.CheckForNullableDecimal(dr["PIT_DiscountAmount"]);
            PIT_KickBackFactor = Util.CheckForNullableDecimal(dr["PIT_KickBackFactor"]);
            PIT_KickBackAmount = Util.CheckForNullableDecimal(dr["PIT_KickBackAmount"]);
            PIT_ContractorExpectedCost = Util.CheckForNullableDecimal(dr["PIT_ContractorExpectedCost"]);
            PIT_ContractorInvoiceDate = Util.CheckForNullableLocalDate(dr["PIT_ContractorInvoiceDate"]);
            // Every flag from here to the end is cast straight to bool, so a DBNull in any of them
            // throws InvalidCastException.
            PIT_NoFuelExtra = (bool)dr["PIT_NoFuelExtra"];
            PIT_NoFuelExtraResource = (bool)dr["PIT_NoFuelExtraResource"];
            PIT_NoCurrencyExtra = (bool)dr["PIT_NoCurrencyExtra"];
            PIT_ConstructionService = (bool)dr["PIT_ConstructionService"];
            PIT_NotResourceConstructionService = (bool)dr["PIT_NotResourceConstructionService"];
            PIT_Credit = (bool)dr["PIT_Credit"];
            PIT_Invoice = (bool)dr["PIT_Invoice"];
            PIT_ManualEditUnitPrice = (bool)dr["PIT_ManualEditUnitPrice"];
            PIT_ManualEditUnitPriceResource = (bool)dr["PIT_ManualEditUnitPriceResource"];
            PIT_ManualEditFixedPrice = (bool)dr["PIT_ManualEditFixedPrice"];
            PIT_ManualEditFixedPriceResource = (bool)dr["PIT_ManualEditFixedPriceResource"];
            PIT_ManualEditQuantity = (bool)dr["PIT_ManualEditQuantity"];
            PIT_ManualEditUnit1Quantity = (bool)dr["PIT_ManualEditUnit1Quantity"];
            PIT_ManualEditUnit2Quantity = (bool)dr["PIT_ManualEditUnit2Quantity"];
            PIT_ManualEditDiscountFactor = (bool)dr["PIT_ManualEditDiscountFactor"];
            PIT_ManualEditDiscountAmount = (bool)dr["PIT_ManualEditDiscountAmount"];
            PIT_ManualEditKickBackFactor = (bool)dr["PIT_ManualEditKickBackFactor"];
            PIT_ManualEditKickBackAmount = (bool)dr["PIT_ManualEditKickBackAmount"];
            PIT_ManualEditContractorExpectedCost = (bool)dr["PIT_ManualEditContractorExpectedCost"];
            PIT_ManualEditCurrency = (bool)dr["PIT_ManualEditCurrency"];
            PIT_ManualEdit = (bool)dr["PIT_ManualEdit"];
            PIT_ContractorInvoiceDone = (bool)dr["PIT_ContractorInvoiceDone"];
            PIT_Automatic = (bool)dr["PIT_Automatic"];

            // Runs only after every field has been assigned from the row, so any values it reads
            // from this object are the loaded ones.
            this.SetOriginalValues<PriceItem>();
        }
    }
}
