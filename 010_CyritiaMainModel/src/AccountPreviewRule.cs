/*
 * Holds one account rule row as a flat set of nullable ids and boolean flags. Load fills it from a
 * DataRow whose column names match the property names one for one. Id columns go through
 * Util.CheckForNullableInteger into int? properties, the flag columns are unboxed directly, and
 * Applied alone goes through Convert.ToBoolean. Every account and EU id from PAA_ACC_Id_Delivery
 * onward has a bool partner with the same name plus the suffix Applied, while the filter ids above
 * them have none. AccountPreviewSummary gathers instances of this class in its Rules list.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// No constructor is declared, so a new instance starts with every id null and every flag false
    /// until Load runs.
    /// </summary>
    public class AccountPreviewRule
    {
        #region PROPERTIES

        /// <summary>
        /// Even OFF_Id and ACR_Id are int?, so code that uses them as keys must check HasValue
        /// rather than assume Load produced a value.
        /// </summary>
        public int? OFF_Id { get; set; }
        public int? ACR_Id { get; set; }
        public int? TAX_Id { get; set; }
        public int? ACR_ART_Id { get; set; }

        public int? ACR_PAE_Id { get; set; }
        public int? ACR_ASC_Id { get; set; }

        /// <summary>
        /// Eight account ids, from Delivery to CurrencyExtraCost. Each one's Applied flag sits in
        /// the first bool block below, declared and read in the same order, so an id added here
        /// needs a column, a property, a flag and two reads in Load.
        /// </summary>
        public int? PAA_ACC_Id_Delivery { get; set; }
        public int? PAA_ACC_Id_FuelExtra { get; set; }
        public int? PAA_ACC_Id_CurrencyExtra { get; set; }
        public int? PAA_ACC_Id_Diff { get; set; }
        public int? ACR_ACC_Id_DirectExpense { get; set; }
        public int? PAA_ACC_Id_DeliveryCost { get; set; }
        public int? PAA_ACC_Id_FuelExtraCost { get; set; }
        public int? PAA_ACC_Id_CurrencyExtraCost { get; set; }

        /// <summary>
        /// Internal accounts come as a forward set of four and a Reverse set of four with the same
        /// suffixes: Delivery, FuelExtra, CurrencyExtra and Diff.
        /// </summary>
        public int? ACR_ACC_Id_DeliveryInternal { get; set; }
        public int? ACR_ACC_Id_FuelExtraInternal { get; set; }
        public int? ACR_ACC_Id_CurrencyExtraInternal { get; set; }
        public int? ACR_ACC_Id_DiffInternal { get; set; }
        public int? ACR_ACC_Id_DeliveryInternalReverse { get; set; }
        public int? ACR_ACC_Id_FuelExtraInternalReverse { get; set; }
        public int? ACR_ACC_Id_CurrencyExtraInternalReverse { get; set; }
        public int? ACR_ACC_Id_DiffInternalReverse { get; set; }

        /// <summary>
        /// EU1 to EU5 repeat in four sets of five: plain, Cost, Internal and InternalReverse.
        /// AccountPreviewSummary keeps a single SLI_EU1_Id to SLI_EU5_Id set per line, one value
        /// per slot.
        /// </summary>
        public int? ACR_EU1_Id { get; set; }
        public int? ACR_EU2_Id { get; set; }
        public int? ACR_EU3_Id { get; set; }
        public int? ACR_EU4_Id { get; set; }
        public int? ACR_EU5_Id { get; set; }

        public int? ACR_EU1_IdCost { get; set; }
        public int? ACR_EU2_IdCost { get; set; }
        public int? ACR_EU3_IdCost { get; set; }
        public int? ACR_EU4_IdCost { get; set; }
        public int? ACR_EU5_IdCost { get; set; }

        public int? ACR_EU1_IdInternal { get; set; }
        public int? ACR_EU2_IdInternal { get; set; }
        public int? ACR_EU3_IdInternal { get; set; }
        public int? ACR_EU4_IdInternal { get; set; }
        public int? ACR_EU5_IdInternal { get; set; }

        public int? ACR_EU1_IdInternalReverse { get; set; }
        public int? ACR_EU2_IdInternalReverse { get; set; }
        public int? ACR_EU3_IdInternalReverse { get; set; }
        public int? ACR_EU4_IdInternalReverse { get; set; }
        public int? ACR_EU5_IdInternalReverse { get; set; }

        /// <summary>
        /// From here down to ACR_ROU_Id, the filter ids have no Applied flag. Load copies them as
        /// they are and does not check them against each other.
        /// </summary>
        public int? ACR_PCC_Id { get; set; }

        public int? ACR_PAT_Id { get; set; }

        public int? ACR_PET_Id { get; set; }
        public int? ACR_MAS_Id { get; set; }

        public int? ACR_CUS_Id { get; set; }

        public int? ACR_PVT_Id { get; set; }
        public int? ACR_PST_Id { get; set; }
        public int? ACR_OFF_Id_Resource { get; set; }
        public int? ACR_EMP_Id { get; set; }
        public int? ACR_VHC_Id { get; set; }
        public int? ACR_SCO_Id { get; set; }

        public int? ACR_CON_Id { get; set; }
        public int? ACR_PLI_Id { get; set; }
        public int? ACR_INI_Id { get; set; }
        public int? ACR_BAT_Id { get; set; }
        public int? ACR_CPR_Id { get; set; }
        public int? ACR_APR_Id { get; set; }

        public int? ACR_REG_Id { get; set; }
        public int? ACR_ROU_Id { get; set; }

        /// <summary>
        /// ACR_Order and NewOrder are read from two separate columns, and nothing in this class
        /// derives one from the other.
        /// </summary>
        public int? ACR_Order { get; set; }

        /// <summary>
        /// Flags are plain bool, not bool?, so they cannot hold a missing value. A null flag column
        /// makes Load throw rather than leave false.
        /// </summary>
        public bool PAA_ACC_Id_DeliveryApplied { get; set; }
        public bool PAA_ACC_Id_FuelExtraApplied { get; set; }
        public bool PAA_ACC_Id_CurrencyExtraApplied { get; set; }
        public bool PAA_ACC_Id_DiffApplied { get; set; }
        public bool ACR_ACC_Id_DirectExpenseApplied { get; set; }
        public bool PAA_ACC_Id_DeliveryCostApplied { get; set; }
        public bool PAA_ACC_Id_FuelExtraCostApplied { get; set; }
        public bool PAA_ACC_Id_CurrencyExtraCostApplied { get; set; }

        /// <summary>
        /// Matches the internal account ids one for one, forward set first, then the Reverse set.
        /// </summary>
        public bool ACR_ACC_Id_DeliveryInternalApplied { get; set; }
        public bool ACR_ACC_Id_FuelExtraInternalApplied { get; set; }
        public bool ACR_ACC_Id_CurrencyExtraInternalApplied { get; set; }
        public bool ACR_ACC_Id_DiffInternalApplied { get; set; }
        public bool ACR_ACC_Id_DeliveryInternalReverseApplied { get; set; }
        public bool ACR_ACC_Id_FuelExtraInternalReverseApplied { get; set; }
        public bool ACR_ACC_Id_CurrencyExtraInternalReverseApplied { get; set; }
        public bool ACR_ACC_Id_DiffInternalReverseApplied { get; set; }

        /// <summary>
        /// Twenty EU flags in the same four sets of five as the EU ids above, each named after its
        /// id with Applied appended.
        /// </summary>
        public bool ACR_EU1_IdApplied { get; set; }
        public bool ACR_EU2_IdApplied { get; set; }
        public bool ACR_EU3_IdApplied { get; set; }
        public bool ACR_EU4_IdApplied { get; set; }
        public bool ACR_EU5_IdApplied { get; set; }

        public bool ACR_EU1_IdCostApplied { get; set; }
        public bool ACR_EU2_IdCostApplied { get; set; }
        public bool ACR_EU3_IdCostApplied { get; set; }
        public bool ACR_EU4_IdCostApplied { get; set; }
        public bool ACR_EU5_IdCostApplied { get; set; }

        public bool ACR_EU1_IdInternalApplied { get; set; }
        public bool ACR_EU2_IdInternalApplied { get; set; }
        public bool ACR_EU3_IdInternalApplied { get; set; }
        public bool ACR_EU4_IdInternalApplied { get; set; }
        public bool ACR_EU5_IdInternalApplied { get; set; }

        public bool ACR_EU1_IdInternalReverseApplied { get; set; }
        public bool ACR_EU2_IdInternalReverseApplied { get; set; }
        public bool ACR_EU3_IdInternalReverseApplied { get; set; }
        public bool ACR_EU4_IdInternalReverseApplied { get; set; }
        public bool ACR_EU5_IdInternalReverseApplied { get; set; }

        /// <summary>
        /// Unlike ACR_Order, NewOrder is read after all the flags, so it stays unset if any flag
        /// column fails.
        /// </summary>
        public int? NewOrder { get; set; }

        /// <summary>
        /// Applied is the only flag without a matching id property.
        /// </summary>
        public bool Applied { get; set; }

        #endregion

        #region METHODS

        /// <summary>
        /// Reads every column in one pass with no guard. Each name must exist in the row's table,
        /// because the DataRow indexer throws ArgumentException for an unknown column. A throw
        /// part-way leaves the earlier properties overwritten and the later ones at their old
        /// values.
        /// </summary>
        public void Load(DataRow dr)
        {
            // The key columns take the same nullable path as every filter id, so Load does not
            // reject a row whose OFF_Id or ACR_Id is null.
            OFF_Id = Util.CheckForNullableInteger(dr["OFF_Id"]);
            ACR_Id = Util.CheckForNullableInteger(dr["ACR_Id"]);
            TAX_Id = Util.CheckForNullableInteger(dr["TAX_Id"]);
            // An empty column is stored as null, as for the other filter ids.
            ACR_ART_Id = Util.CheckForNullableInteger(dr["ACR_ART_Id"]);

            // Reads follow the declaration order, which makes it easy to check that no property is
            // skipped.
            ACR_PAE_Id = Util.CheckForNullableInteger(dr["ACR_PAE_Id"]);
            ACR_ASC_Id = Util.CheckForNullableInteger(dr["ACR_ASC_Id"]);

            // Only the ids are read here. Their Applied flags are read in a separate block after
            // ACR_Order, in the same order.
            PAA_ACC_Id_Delivery = Util.CheckForNullableInteger(dr["PAA_ACC_Id_Delivery"]);
            PAA_ACC_Id_FuelExtra = Util.CheckForNullableInteger(dr["PAA_ACC_Id_FuelExtra"]);
            PAA_ACC_Id_CurrencyExtra = Util.CheckForNullableInteger(dr["PAA_ACC_Id_CurrencyExtra"]);
            PAA_ACC_Id_Diff = Util.CheckForNullableInteger(dr["PAA_ACC_Id_Diff"]);
            ACR_ACC_Id_DirectExpense = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DirectExpense"]);
            PAA_ACC_Id_DeliveryCost = Util.CheckForNullableInteger(dr["PAA_ACC_Id_DeliveryCost"]);
            PAA_ACC_Id_FuelExtraCost = Util.CheckForNullableInteger(dr["PAA_ACC_Id_FuelExtraCost"]);
            PAA_ACC_Id_CurrencyExtraCost = Util.CheckForNullableInteger(dr["PAA_ACC_Id_CurrencyExtraCost"]);

            // Forward internal accounts are read first, then the four Reverse ones, mirroring the
            // property layout.
            ACR_ACC_Id_DeliveryInternal = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DeliveryInternal"]);
            ACR_ACC_Id_FuelExtraInternal = Util.CheckForNullableInteger(dr["ACR_ACC_Id_FuelExtraInternal"]);
            ACR_ACC_Id_CurrencyExtraInternal = Util.CheckForNullableInteger(dr["ACR_ACC_Id_CurrencyExtraInternal"]);
            ACR_ACC_Id_DiffInternal = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DiffInternal"]);
            ACR_ACC_Id_DeliveryInternalReverse = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DeliveryInternalReverse"]);
            ACR_ACC_Id_FuelExtraInternalReverse = Util.CheckForNullableInteger(dr["ACR_ACC_Id_FuelExtraInternalReverse"]);
            ACR_ACC_Id_CurrencyExtraInternalReverse = Util.CheckForNullableInteger(dr["ACR_ACC_Id_CurrencyExtraInternalReverse"]);
            ACR_ACC_Id_DiffInternalReverse = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DiffInternalReverse"]);

            // Each EU set of five is read together, in the order plain, Cost, Internal,
            // InternalReverse. The flag blocks further down use the same order.
            ACR_EU1_Id = Util.CheckForNullableInteger(dr["ACR_EU1_Id"]);
            ACR_EU2_Id = Util.CheckForNullableInteger(dr["ACR_EU2_Id"]);
            ACR_EU3_Id = Util.CheckForNullableInteger(dr["ACR_EU3_Id"]);
            ACR_EU4_Id = Util.CheckForNullableInteger(dr["ACR_EU4_Id"]);
            ACR_EU5_Id = Util.CheckForNullableInteger(dr["ACR_EU5_Id"]);

            ACR_EU1_IdCost = Util.CheckForNullableInteger(dr["ACR_EU1_IdCost"]);
            ACR_EU2_IdCost = Util.CheckForNullableInteger(dr["ACR_EU2_IdCost"]);
            ACR_EU3_IdCost = Util.CheckForNullableInteger(dr["ACR_EU3_IdCost"]);
            ACR_EU4_IdCost = Util.CheckForNullableInteger(dr["ACR_EU4_IdCost"]);
            ACR_EU5_IdCost = Util.CheckForNullableInteger(dr["ACR_EU5_IdCost"]);

            ACR_EU1_IdInternal = Util.CheckForNullableInteger(dr["ACR_EU1_IdInternal"]);
            ACR_EU2_IdInternal = Util.CheckForNullableInteger(dr["ACR_EU2_IdInternal"]);
            ACR_EU3_IdInternal = Util.CheckForNullableInteger(dr["ACR_EU3_IdInternal"]);
            ACR_EU4_IdInternal = Util.CheckForNullableInteger(dr["ACR_EU4_IdInternal"]);
            ACR_EU5_IdInternal = Util.CheckForNullableInteger(dr["ACR_EU5_IdInternal"]);

            ACR_EU1_IdInternalReverse = Util.CheckForNullableInteger(dr["ACR_EU1_IdInternalReverse"]);
            ACR_EU2_IdInternalReverse = Util.CheckForNullableInteger(dr["ACR_EU2_IdInternalReverse"]);
            ACR_EU3_IdInternalReverse = Util.CheckForNullableInteger(dr["ACR_EU3_IdInternalReverse"]);
            ACR_EU4_IdInternalReverse = Util.CheckForNullableInteger(dr["ACR_EU4_IdInternalReverse"]);
            ACR_EU5_IdInternalReverse = Util.CheckForNullableInteger(dr["ACR_EU5_IdInternalReverse"]);

            // The remaining filter ids take the same int? path, so a row may leave any of them
            // empty without failing Load.
            ACR_PCC_Id = Util.CheckForNullableInteger(dr["ACR_PCC_Id"]);

            ACR_PAT_Id = Util.CheckForNullableInteger(dr["ACR_PAT_Id"]);

            ACR_PET_Id = Util.CheckForNullableInteger(dr["ACR_PET_Id"]);
            ACR_MAS_Id = Util.CheckForNullableInteger(dr["ACR_MAS_Id"]);

            ACR_CUS_Id = Util.CheckForNullableInteger(dr["ACR_CUS_Id"]);

            ACR_PVT_Id = Util.CheckForNullableInteger(dr["ACR_PVT_Id"]);
            ACR_PST_Id = Util.CheckForNullableInteger(dr["ACR_PST_Id"]);
            ACR_OFF_Id_Resource = Util.CheckForNullableInteger(dr["ACR_OFF_Id_Resource"]);
            ACR_EMP_Id = Util.CheckForNullableInteger(dr["ACR_EMP_Id"]);
            ACR_VHC_Id = Util.CheckForNullableInteger(dr["ACR_VHC_Id"]);
            ACR_SCO_Id = Util.CheckForNullableInteger(dr["ACR_SCO_Id"]);

            ACR_CON_Id = Util.CheckForNullableInteger(dr["ACR_CON_Id"]);
            ACR_PLI_Id = Util.CheckForNullableInteger(dr["ACR_PLI_Id"]);
            ACR_INI_Id = Util.CheckForNullableInteger(dr["ACR_INI_Id"]);
            ACR_BAT_Id = Util.CheckForNullableInteger(dr["ACR_BAT_Id"]);
            ACR_CPR_Id = Util.CheckForNullableInteger(dr["ACR_CPR_Id"]);
            ACR_APR_Id = Util.CheckForNullableInteger(dr["ACR_APR_Id"]);

            ACR_REG_Id = Util.CheckForNullableInteger(dr["ACR_REG_Id"]);
            ACR_ROU_Id = Util.CheckForNullableInteger(dr["ACR_ROU_Id"]);

            // ACR_Order is the last id read before the flags. A failure in the flag block below
            // leaves it set while NewOrder and Applied are not.
            ACR_Order = Util.CheckForNullableInteger(dr["ACR_Order"]);

            // These are unboxing casts, so each flag column must be a non-null boolean. A
            // DBNull or an integer 0/1 throws InvalidCastException.
            PAA_ACC_Id_DeliveryApplied = (bool)dr["PAA_ACC_Id_DeliveryApplied"];
            PAA_ACC_Id_FuelExtraApplied = (bool)dr["PAA_ACC_Id_FuelExtraApplied"];
            PAA_ACC_Id_CurrencyExtraApplied = (bool)dr["PAA_ACC_Id_CurrencyExtraApplied"];
            PAA_ACC_Id_DiffApplied = (bool)dr["PAA_ACC_Id_DiffApplied"];
            ACR_ACC_Id_DirectExpenseApplied = (bool)dr["ACR_ACC_Id_DirectExpenseApplied"];
            PAA_ACC_Id_DeliveryCostApplied = (bool)dr["PAA_ACC_Id_DeliveryCostApplied"];
            PAA_ACC_Id_FuelExtraCostApplied = (bool)dr["PAA_ACC_Id_FuelExtraCostApplied"];
            PAA_ACC_Id_CurrencyExtraCostApplied = (bool)dr["PAA_ACC_Id_CurrencyExtraCostApplied"];

            // Same unboxing rule as the block above: each internal flag column must hold a
            // non-null boolean.
            ACR_ACC_Id_DeliveryInternalApplied = (bool)dr["ACR_ACC_Id_DeliveryInternalApplied"];
            ACR_ACC_Id_FuelExtraInternalApplied = (bool)dr["ACR_ACC_Id_FuelExtraInternalApplied"];
            ACR_ACC_Id_CurrencyExtraInternalApplied = (bool)dr["ACR_ACC_Id_CurrencyExtraInternalApplied"];
            ACR_ACC_Id_DiffInternalApplied = (bool)dr["ACR_ACC_Id_DiffInternalApplied"];
            ACR_ACC_Id_DeliveryInternalReverseApplied = (bool)dr["ACR_ACC_Id_DeliveryInternalReverseApplied"];
            ACR_ACC_Id_FuelExtraInternalReverseApplied = (bool)dr["ACR_ACC_Id_FuelExtraInternalReverseApplied"];
            ACR_ACC_Id_CurrencyExtraInternalReverseApplied = (bool)dr["ACR_ACC_Id_CurrencyExtraInternalReverseApplied"];
            ACR_ACC_Id_DiffInternalReverseApplied = (bool)dr["ACR_ACC_Id_DiffInternalReverseApplied"];

            // The EU flag blocks are read in the same set order as the EU ids. A type mismatch in
            // any one of them aborts the rest of Load.
            ACR_EU1_IdApplied = (bool)dr["ACR_EU1_IdApplied"];
            ACR_EU2_IdApplied = (bool)dr["ACR_EU2_IdApplied"];
            ACR_EU3_IdApplied = (bool)dr["ACR_EU3_IdApplied"];
            ACR_EU4_IdApplied = (bool)dr["ACR_EU4_IdApplied"];
            ACR_EU5_IdApplied = (bool)dr["ACR_EU5_IdApplied"];

            ACR_EU1_IdCostApplied = (bool)dr["ACR_EU1_IdCostApplied"];
            ACR_EU2_IdCostApplied = (bool)dr["ACR_EU2_IdCostApplied"];
            ACR_EU3_IdCostApplied = (bool)dr["ACR_EU3_IdCostApplied"];
            ACR_EU4_IdCostApplied = (bool)dr["ACR_EU4_IdCostApplied"];
            ACR_EU5_IdCostApplied = (bool)dr["ACR_EU5_IdCostApplied"];

            ACR_EU1_IdInternalApplied = (bool)dr["ACR_EU1_IdInternalApplied"];
            ACR_EU2_IdInternalApplied = (bool)dr["ACR_EU2_IdInternalApplied"];
            ACR_EU3_IdInternalApplied = (bool)dr["ACR_EU3_IdInternalApplied"];
            ACR_EU4_IdInternalApplied = (bool)dr["ACR_EU4_IdInternalApplied"];
            ACR_EU5_IdInternalApplied = (bool)dr["ACR_EU5_IdInternalApplied"];

            ACR_EU1_IdInternalReverseApplied = (bool)dr["ACR_EU1_IdInternalReverseApplied"];
            ACR_EU2_IdInternalReverseApplied = (bool)dr["ACR_EU2_IdInternalReverseApplied"];
            ACR_EU3_IdInternalReverseApplied = (bool)dr["ACR_EU3_IdInternalReverseApplied"];
            ACR_EU4_IdInternalReverseApplied = (bool)dr["ACR_EU4_IdInternalReverseApplied"];
            ACR_EU5_IdInternalReverseApplied = (bool)dr["ACR_EU5_IdInternalReverseApplied"];

            // NewOrder is nullable and read with the id helper, so unlike the flags before it, an
            // empty column does not stop Load.
            NewOrder = Util.CheckForNullableInteger(dr["NewOrder"]);
            // Convert.ToBoolean, unlike the casts above, also accepts an integer column (0 gives
            // false, any other value true) or the strings True and False. A DBNull still throws
            // InvalidCastException.
            Applied = Convert.ToBoolean(dr["Applied"]);
        }

        #endregion
    }
}
