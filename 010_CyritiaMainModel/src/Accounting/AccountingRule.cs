/*
 * Holds one accounting rule as a flat set of integer ids and flags, copied from a database row,
 * and can render itself as compact text. An instance is built either empty, with its target set to
 * Delivery, or from a DataRow, in which case Load copies each column into the property of the same
 * name. Load assigns every property, so calling it again on an existing object replaces all
 * earlier values instead of merging them. ToString reads the same properties back and lists only
 * the ids that are nonzero, so its output grows with the number of columns the rule fills.
 */
using System.Data;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Accounting
{
    /// <summary>
    /// Load finds columns by string literals that match the property names. Those strings do not
    /// change when a property is renamed. A row that lacks any of them makes the DataRow indexer
    /// throw ArgumentException before the object is returned.
    /// </summary>
    public class AccountingRule
    {
        #region Properties

        /// <summary>
        /// Required value: Load unboxes it straight from the row, so DBNull in this column throws
        /// InvalidCastException instead of becoming a default. ToString never prints it.
        /// </summary>
        public int OFF_Id { get; set; }

        /// <summary>
        /// Loaded with the same hard cast as OFF_Id, so it must not be null. It is the number shown
        /// right after the "ACR" prefix in ToString.
        /// </summary>
        public int ACR_Id { get; set; }
        /// <summary>
        /// Unlike the two ids above, this one is read through Util.CheckForNullInteger. ToString
        /// prints it only when it is nonzero.
        /// </summary>
        public int TAX_Id { get; set; }

        /// <summary>
        /// Never overrides any global ignore setting in System.Text.Json, so the target is written
        /// and read even when it equals its type's default value.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public ART_AccountingRuleTarget ACR_ART_Id { get; set; }

        /// <summary>
        /// Stored as a plain int, but ToString casts it to PAE_PriceAccountingType, so it is
        /// expected to hold values of that enum. A number with no named member prints as the bare
        /// number.
        /// </summary>
        public int ACR_PAE_Id { get; set; }

        public int ACR_ASC_Id { get; set; }

        /// <summary>
        /// These four product-line accounts have cost counterparts further down for Delivery,
        /// FuelExtra and CurrencyExtra only; there is no Diff cost slot.
        /// </summary>
        public int PAA_ACC_Id_Delivery { get; set; }      //product lines accounting
        public int PAA_ACC_Id_FuelExtra { get; set; }     //product lines accounting
        public int PAA_ACC_Id_CurrencyExtra { get; set; } //product lines accounting
        public int PAA_ACC_Id_Diff { get; set; }          //product lines accounting
        public int ACR_ACC_Id_DirectExpense { get; set; } //cost lines accounting, instead of AccountingExpense

        public int PAA_ACC_Id_DeliveryCost { get; set; }      //product lines accounting: cost
        public int PAA_ACC_Id_FuelExtraCost { get; set; }     //product lines accounting: cost
        public int PAA_ACC_Id_CurrencyExtraCost { get; set; } //product lines accounting: cost

        /// <summary>
        /// The internal and internal-reverse groups repeat the full four-slot pattern, Diff
        /// included. Load and ToString handle each group in declaration order.
        /// </summary>
        public int ACR_ACC_Id_DeliveryInternal { get; set; }      //internal purchase lines accounting
        public int ACR_ACC_Id_FuelExtraInternal { get; set; }     //internal purchase lines accounting
        public int ACR_ACC_Id_CurrencyExtraInternal { get; set; } //internal purchase lines accounting
        public int ACR_ACC_Id_DiffInternal { get; set; }          //internal purchase lines accounting
        
        public int ACR_ACC_Id_DeliveryInternalReverse { get; set; }      //reverse internal purchase lines accounting
        public int ACR_ACC_Id_FuelExtraInternalReverse { get; set; }     //reverse internal purchase lines accounting
        public int ACR_ACC_Id_CurrencyExtraInternalReverse { get; set; } //reverse internal purchase lines accounting
        public int ACR_ACC_Id_DiffInternalReverse { get; set; }          //reverse internal purchase lines accounting
        /// <summary>
        /// The EU slots 1 to 5 come in four parallel sets: plain, Cost, Internal and
        /// InternalReverse. Adding or removing a slot means changing the declarations, Load and
        /// ToString together, because each one lists every slot by hand.
        /// </summary>
        public int ACR_EU1_Id { get; set; }
        public int ACR_EU2_Id { get; set; }

        public int ACR_EU3_Id { get; set; }
        public int ACR_EU4_Id { get; set; }
        public int ACR_EU5_Id { get; set; }

        public int ACR_EU1_IdCost { get; set; }   //core calculation basis for statistical units (for ex: unit konverzis szorzó)
        public int ACR_EU2_IdCost { get; set; }   //core calculation basis for statistical units
        public int ACR_EU3_IdCost { get; set; }   //core calculation basis for statistical units
        public int ACR_EU4_IdCost { get; set; }   //core calculation basis for statistical units
        public int ACR_EU5_IdCost { get; set; }   //core calculation basis for statistical units

        public int ACR_EU1_IdInternal { get; set; }    //statistical unit accounting at internal purchase invoices
        public int ACR_EU2_IdInternal { get; set; }
        public int ACR_EU3_IdInternal { get; set; }
        public int ACR_EU4_IdInternal { get; set; }
        public int ACR_EU5_IdInternal { get; set; }

        public int ACR_EU1_IdInternalReverse { get; set; }  //statistical unit accounting at reverse internal purchase invoices
        public int ACR_EU2_IdInternalReverse { get; set; }
        public int ACR_EU3_IdInternalReverse { get; set; }
        public int ACR_EU4_IdInternalReverse { get; set; }
        public int ACR_EU5_IdInternalReverse { get; set; }

        /// <summary>
        /// This and the ids below through ACR_TRA_Id are each printed by ToString under their name
        /// without the ACR_ prefix, and only when nonzero.
        /// </summary>
        public int ACR_PCC_Id { get; set; }          //price category group for pricelists
        public int ACR_PAT_Id { get; set; }          //pricetype, trade type, offer group

        public int ACR_PET_Id { get; set; }      //price variant
        public int ACR_MAS_Id { get; set; }      //marking
        public int ACR_CUS_Id { get; set; }
        public int ACR_PVT_Id { get; set; }
        public int ACR_PST_Id { get; set; }

        /// <summary>
        /// Kept separate from OFF_Id. ToString prints only this one, as OFF_Id_Resource.
        /// </summary>
        public int ACR_OFF_Id_Resource { get; set; }   //destination partner

        public int ACR_EMP_Id { get; set; }       //employee
        public int ACR_VHC_Id { get; set; }       //vehicle
        public int ACR_SCO_Id { get; set; }
        public int ACR_CON_Id { get; set; }
        public int ACR_PLI_Id { get; set; }

        public int ACR_INI_Id { get; set; }       //initiator
        public int ACR_BAT_Id { get; set; }

        public int ACR_CPR_Id { get; set; }          //cost price group

        public int ACR_APR_Id { get; set; }      //account project id for accounting system
        public int ACR_REG_Id { get; set; }
        public int ACR_ROU_Id { get; set; }

        public int ACR_STY_Id { get; set; }
        public int ACR_TRA_Id { get; set; }
        /// <summary>
        /// Loaded like the other ids, but ToString does not include it.
        /// </summary>
        public int ACR_Order { get; set; }

        /// <summary>
        /// Both flags are read through Util.CheckForNullBool. ToString shows each by its bare name
        /// only when it is true, and prints them in the reverse of this declaration order.
        /// </summary>
        public bool PAE_ConsignmentsPreferOriginalValues { get; set; }
        public bool PAE_ConsignedPreferConsignmentValues { get; set; }
        /// <summary>
        /// Unlike the ids, this value is always printed by ToString, even when it is zero.
        /// </summary>
        public int PAE_Order { get; set; }

        #endregion Properties

        /// <summary>
        /// Only this constructor sets a target before any load. Every other property keeps its type
        /// default: zero for the ints and false for the flags.
        /// </summary>
        public AccountingRule()
        {
            ACR_ART_Id = ART_AccountingRuleTarget.Delivery;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so the target comes only from the row's
        /// ACR_ART_Id column and the Delivery default never applies. If Load throws, the caller
        /// receives no instance.
        /// </summary>
        public AccountingRule(DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// The row must contain every column named below, even those that are null. Values are
        /// assigned in declaration order, so a throw partway through leaves an existing instance
        /// partly overwritten.
        /// </summary>
        public void Load(DataRow dr)
        {
            // OFF_Id, ACR_Id and ACR_ART_Id are unboxed directly. For each, the column must hold a
            // non-null value of the matching type, or the cast throws.
            OFF_Id = (int)dr["OFF_Id"];
            ACR_Id = (int)dr["ACR_Id"];
			// The enum cast does not check that the number is a defined member. An unknown value
			// is kept as is, and ToString later prints it as a number after "Target:".
			ACR_ART_Id = (ART_AccountingRuleTarget) dr["ACR_ART_Id"];
            // From here on, each column passes through a Util.CheckForNull helper instead of a
            // direct cast, unlike the three values above.
            TAX_Id = Util.CheckForNullInteger(dr["TAX_Id"]);

            ACR_PAE_Id = Util.CheckForNullInteger(dr["ACR_PAE_Id"]);
            ACR_ASC_Id = Util.CheckForNullInteger(dr["ACR_ASC_Id"]);

            // The account ids are read in the same grouping as the declarations: product lines,
            // direct expense, cost, internal, then internal reverse.
            PAA_ACC_Id_Delivery = Util.CheckForNullInteger(dr["PAA_ACC_Id_Delivery"]);
            PAA_ACC_Id_FuelExtra = Util.CheckForNullInteger(dr["PAA_ACC_Id_FuelExtra"]);
            PAA_ACC_Id_CurrencyExtra = Util.CheckForNullInteger(dr["PAA_ACC_Id_CurrencyExtra"]);
            PAA_ACC_Id_Diff = Util.CheckForNullInteger(dr["PAA_ACC_Id_Diff"]);
            ACR_ACC_Id_DirectExpense = Util.CheckForNullInteger(dr["ACR_ACC_Id_DirectExpense"]);
            PAA_ACC_Id_DeliveryCost = Util.CheckForNullInteger(dr["PAA_ACC_Id_DeliveryCost"]);
            PAA_ACC_Id_FuelExtraCost = Util.CheckForNullInteger(dr["PAA_ACC_Id_FuelExtraCost"]);
            PAA_ACC_Id_CurrencyExtraCost = Util.CheckForNullInteger(dr["PAA_ACC_Id_CurrencyExtraCost"]);

            ACR_ACC_Id_DeliveryInternal = Util.CheckForNullInteger(dr["ACR_ACC_Id_DeliveryInternal"]);
            ACR_ACC_Id_FuelExtraInternal = Util.CheckForNullInteger(dr["ACR_ACC_Id_FuelExtraInternal"]);
            ACR_ACC_Id_CurrencyExtraInternal = Util.CheckForNullInteger(dr["ACR_ACC_Id_CurrencyExtraInternal"]);
            ACR_ACC_Id_DiffInternal = Util.CheckForNullInteger(dr["ACR_ACC_Id_DiffInternal"]);

            ACR_ACC_Id_DeliveryInternalReverse = Util.CheckForNullInteger(dr["ACR_ACC_Id_DeliveryInternalReverse"]);
            ACR_ACC_Id_FuelExtraInternalReverse = Util.CheckForNullInteger(dr["ACR_ACC_Id_FuelExtraInternalReverse"]);
            ACR_ACC_Id_CurrencyExtraInternalReverse = Util.CheckForNullInteger(dr["ACR_ACC_Id_CurrencyExtraInternalReverse"]);
            ACR_ACC_Id_DiffInternalReverse = Util.CheckForNullInteger(dr["ACR_ACC_Id_DiffInternalReverse"]);

            // Each of the four EU sets is read as one block, slots 1 to 5.
            ACR_EU1_Id = Util.CheckForNullInteger(dr["ACR_EU1_Id"]);
            ACR_EU2_Id = Util.CheckForNullInteger(dr["ACR_EU2_Id"]);
            ACR_EU3_Id = Util.CheckForNullInteger(dr["ACR_EU3_Id"]);
            ACR_EU4_Id = Util.CheckForNullInteger(dr["ACR_EU4_Id"]);
            ACR_EU5_Id = Util.CheckForNullInteger(dr["ACR_EU5_Id"]);

            ACR_EU1_IdCost = Util.CheckForNullInteger(dr["ACR_EU1_IdCost"]);
            ACR_EU2_IdCost = Util.CheckForNullInteger(dr["ACR_EU2_IdCost"]);
            ACR_EU3_IdCost = Util.CheckForNullInteger(dr["ACR_EU3_IdCost"]);
            ACR_EU4_IdCost = Util.CheckForNullInteger(dr["ACR_EU4_IdCost"]);
            ACR_EU5_IdCost = Util.CheckForNullInteger(dr["ACR_EU5_IdCost"]);

            ACR_EU1_IdInternal = Util.CheckForNullInteger(dr["ACR_EU1_IdInternal"]);
            ACR_EU2_IdInternal = Util.CheckForNullInteger(dr["ACR_EU2_IdInternal"]);
            ACR_EU3_IdInternal = Util.CheckForNullInteger(dr["ACR_EU3_IdInternal"]);
            ACR_EU4_IdInternal = Util.CheckForNullInteger(dr["ACR_EU4_IdInternal"]);
            ACR_EU5_IdInternal = Util.CheckForNullInteger(dr["ACR_EU5_IdInternal"]);

            ACR_EU1_IdInternalReverse = Util.CheckForNullInteger(dr["ACR_EU1_IdInternalReverse"]);
            ACR_EU2_IdInternalReverse = Util.CheckForNullInteger(dr["ACR_EU2_IdInternalReverse"]);
            ACR_EU3_IdInternalReverse = Util.CheckForNullInteger(dr["ACR_EU3_IdInternalReverse"]);
            ACR_EU4_IdInternalReverse = Util.CheckForNullInteger(dr["ACR_EU4_IdInternalReverse"]);
            ACR_EU5_IdInternalReverse = Util.CheckForNullInteger(dr["ACR_EU5_IdInternalReverse"]);

            // These ids are read in declaration order, which is also the order ToString prints
            // them in.
            ACR_PCC_Id = Util.CheckForNullInteger(dr["ACR_PCC_Id"]);
            ACR_PAT_Id = Util.CheckForNullInteger(dr["ACR_PAT_Id"]);
            ACR_PET_Id = Util.CheckForNullInteger(dr["ACR_PET_Id"]);
            ACR_MAS_Id = Util.CheckForNullInteger(dr["ACR_MAS_Id"]);
            ACR_CUS_Id = Util.CheckForNullInteger(dr["ACR_CUS_Id"]);
            ACR_PVT_Id = Util.CheckForNullInteger(dr["ACR_PVT_Id"]);
            ACR_PST_Id = Util.CheckForNullInteger(dr["ACR_PST_Id"]);

            ACR_OFF_Id_Resource = Util.CheckForNullInteger(dr["ACR_OFF_Id_Resource"]);
            ACR_EMP_Id = Util.CheckForNullInteger(dr["ACR_EMP_Id"]);
            ACR_VHC_Id = Util.CheckForNullInteger(dr["ACR_VHC_Id"]);
            ACR_SCO_Id = Util.CheckForNullInteger(dr["ACR_SCO_Id"]);
            ACR_CON_Id = Util.CheckForNullInteger(dr["ACR_CON_Id"]);
            ACR_PLI_Id = Util.CheckForNullInteger(dr["ACR_PLI_Id"]);
            ACR_INI_Id = Util.CheckForNullInteger(dr["ACR_INI_Id"]);
            ACR_BAT_Id = Util.CheckForNullInteger(dr["ACR_BAT_Id"]);

            ACR_CPR_Id = Util.CheckForNullInteger(dr["ACR_CPR_Id"]);
            ACR_APR_Id = Util.CheckForNullInteger(dr["ACR_APR_Id"]);
            ACR_REG_Id = Util.CheckForNullInteger(dr["ACR_REG_Id"]);
            ACR_ROU_Id = Util.CheckForNullInteger(dr["ACR_ROU_Id"]);
            ACR_STY_Id = Util.CheckForNullInteger(dr["ACR_STY_Id"]);
            ACR_TRA_Id = Util.CheckForNullInteger(dr["ACR_TRA_Id"]);
            ACR_Order = Util.CheckForNullInteger(dr["ACR_Order"]);

            // The two flags and PAE_Order finish the load. PAE_Order is the only id here that
            // ToString prints even when it is zero.
            PAE_ConsignmentsPreferOriginalValues = Util.CheckForNullBool(dr["PAE_ConsignmentsPreferOriginalValues"]);
            PAE_ConsignedPreferConsignmentValues = Util.CheckForNullBool(dr["PAE_ConsignedPreferConsignmentValues"]);
            PAE_Order = Util.CheckForNullInteger(dr["PAE_Order"]);
        }

        /// <summary>
        /// Example: take ACR_Id 7, TAX_Id 0, PAA_ACC_Id_Delivery 3010, all other ids 0, both flags
        /// false, PAE_Order 2 and target Delivery. The result is "ACR 7 &lt;PAE name&gt;
        /// ACC_Id_Delivery:3010 PAE_Order: 2 Target: Delivery". TAX_Id and every other zero id are
        /// left out.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // The head part is always written. The price accounting type appears as its enum
            // member name, or as a number when no member matches.
            sb.Append($"ACR {ACR_Id} {(PAE_PriceAccountingType)ACR_PAE_Id}");

            // Each optional part starts with a space and is added only when its value is nonzero.
            // A rule whose ids are all zero therefore prints only the head, PAE_Order and Target.
            if (TAX_Id != 0) sb.Append($" TAX_Id: {TAX_Id}" );
            if (ACR_ASC_Id != 0) sb.Append($" ASC_Id:{ACR_ASC_Id} ");

            // Account ids are labelled without their PAA_ or ACR_ prefix, so a PAA_ field and an
            // ACR_ field print with the same ACC_Id_ style of label.
            if (PAA_ACC_Id_Delivery != 0) sb.Append($" ACC_Id_Delivery:{PAA_ACC_Id_Delivery}");
            if (PAA_ACC_Id_FuelExtra != 0) sb.Append($" ACC_Id_FuelExtra:{PAA_ACC_Id_FuelExtra}");
            if (PAA_ACC_Id_CurrencyExtra != 0) sb.Append($" ACC_Id_CurrencyExtra:{PAA_ACC_Id_CurrencyExtra}");
            if (PAA_ACC_Id_Diff != 0) sb.Append($" ACC_Id_Diff:{PAA_ACC_Id_Diff}");
            if (ACR_ACC_Id_DirectExpense != 0) sb.Append($" ACC_Id_DirectExpense:{ACR_ACC_Id_DirectExpense}");
            if (PAA_ACC_Id_DeliveryCost != 0) sb.Append($" ACC_Id_DeliveryCost:{PAA_ACC_Id_DeliveryCost}");
            if (PAA_ACC_Id_FuelExtraCost != 0) sb.Append($" ACC_Id_FuelExtraCost:{PAA_ACC_Id_FuelExtraCost}");
            if (PAA_ACC_Id_CurrencyExtraCost != 0) sb.Append($" ACC_Id_CurrencyExtraCost:{PAA_ACC_Id_CurrencyExtraCost}");

            if (ACR_ACC_Id_DeliveryInternal != 0) sb.Append($" ACC_Id_DeliveryInternal:{ACR_ACC_Id_DeliveryInternal}");
            if (ACR_ACC_Id_FuelExtraInternal != 0) sb.Append($" ACC_Id_FuelExtraInternal:{ACR_ACC_Id_FuelExtraInternal}");
            if (ACR_ACC_Id_CurrencyExtraInternal != 0) sb.Append($" ACC_Id_CurrencyExtraInternal:{ACR_ACC_Id_CurrencyExtraInternal}");
            if (ACR_ACC_Id_DiffInternal != 0) sb.Append($" ACC_Id_DiffInternal:{ACR_ACC_Id_DiffInternal}");

            if (ACR_ACC_Id_DeliveryInternalReverse != 0) sb.Append($" ACC_Id_DeliveryInternalReverse:{ACR_ACC_Id_DeliveryInternalReverse}");
            if (ACR_ACC_Id_FuelExtraInternalReverse != 0) sb.Append($" ACC_Id_FuelExtraInternalReverse:{ACR_ACC_Id_FuelExtraInternalReverse}");
            if (ACR_ACC_Id_CurrencyExtraInternalReverse != 0) sb.Append($" ACC_Id_CurrencyExtraInternalReverse:{ACR_ACC_Id_CurrencyExtraInternalReverse}");
            if (ACR_ACC_Id_DiffInternalReverse != 0) sb.Append($" ACC_Id_DiffInternalReverse:{ACR_ACC_Id_DiffInternalReverse}");

            // The EU sets are printed in the same order as Load reads them, each slot labelled
            // with its set suffix.
            if (ACR_EU1_Id != 0) sb.Append($" EU1_Id:{ACR_EU1_Id}");
            if (ACR_EU2_Id != 0) sb.Append($" EU2_Id:{ACR_EU2_Id}");
            if (ACR_EU3_Id != 0) sb.Append($" EU3_Id:{ACR_EU3_Id}");
            if (ACR_EU4_Id != 0) sb.Append($" EU4_Id:{ACR_EU4_Id}");
            if (ACR_EU5_Id != 0) sb.Append($" EU5_Id:{ACR_EU5_Id}");

            if (ACR_EU1_IdCost != 0) sb.Append($" EU1_IdCost:{ACR_EU1_IdCost}");
            if (ACR_EU2_IdCost != 0) sb.Append($" EU2_IdCost:{ACR_EU2_IdCost}");
            if (ACR_EU3_IdCost != 0) sb.Append($" EU3_IdCost:{ACR_EU3_IdCost}");
            if (ACR_EU4_IdCost != 0) sb.Append($" EU4_IdCost:{ACR_EU4_IdCost}");
            if (ACR_EU5_IdCost != 0) sb.Append($" EU5_IdCost:{ACR_EU5_IdCost}");

            if (ACR_EU1_IdInternal != 0) sb.Append($" EU1_IdInternal:{ACR_EU1_IdInternal}");
            if (ACR_EU2_IdInternal != 0) sb.Append($" EU2_IdInternal:{ACR_EU2_IdInternal}");
            if (ACR_EU3_IdInternal != 0) sb.Append($" EU3_IdInternal:{ACR_EU3_IdInternal}");
            if (ACR_EU4_IdInternal != 0) sb.Append($" EU4_IdInternal:{ACR_EU4_IdInternal}");
            if (ACR_EU5_IdInternal != 0) sb.Append($" EU5_IdInternal:{ACR_EU5_IdInternal}");

            if (ACR_EU1_IdInternalReverse != 0) sb.Append($" EU1_IdInternalReverse:{ACR_EU1_IdInternalReverse}");
            if (ACR_EU2_IdInternalReverse != 0) sb.Append($" EU2_IdInternalReverse:{ACR_EU2_IdInternalReverse}");
            if (ACR_EU3_IdInternalReverse != 0) sb.Append($" EU3_IdInternalReverse:{ACR_EU3_IdInternalReverse}");
            if (ACR_EU4_IdInternalReverse != 0) sb.Append($" EU4_IdInternalReverse:{ACR_EU4_IdInternalReverse}");
            if (ACR_EU5_IdInternalReverse != 0) sb.Append($" EU5_IdInternalReverse:{ACR_EU5_IdInternalReverse}");

            // The remaining ids use their short labels, keeping the declaration grouping of price,
            // partner, resource, cost price, project and transport.
            if (ACR_PCC_Id != 0) sb.Append($" PCC_Id:{ACR_PCC_Id}");
            if (ACR_PAT_Id != 0) sb.Append($" PAT_Id:{ACR_PAT_Id}");

            if (ACR_PET_Id != 0) sb.Append($" PET_Id:{ACR_PET_Id}");
            if (ACR_MAS_Id != 0) sb.Append($" MAS_Id:{ACR_MAS_Id}");
            if (ACR_CUS_Id != 0) sb.Append($" CUS_Id:{ACR_CUS_Id}");
            if (ACR_PVT_Id != 0) sb.Append($" PVT_Id:{ACR_PVT_Id}");
            if (ACR_PST_Id != 0) sb.Append($" PST_Id:{ACR_PST_Id}");

            if (ACR_OFF_Id_Resource != 0) sb.Append($" OFF_Id_Resource:{ACR_OFF_Id_Resource}");
            if (ACR_EMP_Id != 0) sb.Append($" EMP_Id:{ACR_EMP_Id}");
            if (ACR_VHC_Id != 0) sb.Append($" VHC_Id:{ACR_VHC_Id}");
            if (ACR_SCO_Id != 0) sb.Append($" SCO_Id:{ACR_SCO_Id}");
            if (ACR_CON_Id != 0) sb.Append($" CON_Id:{ACR_CON_Id}");
            if (ACR_PLI_Id != 0) sb.Append($" PLI_Id:{ACR_PLI_Id}");

            if (ACR_INI_Id != 0) sb.Append($" INI_Id:{ACR_INI_Id}");
            if (ACR_BAT_Id != 0) sb.Append($" BAT_Id:{ACR_BAT_Id}");

            if (ACR_CPR_Id != 0) sb.Append($" CPR_Id:{ACR_CPR_Id}");

            if (ACR_APR_Id != 0) sb.Append($" APR_Id:{ACR_APR_Id}");
            if (ACR_REG_Id != 0) sb.Append($" REG_Id:{ACR_REG_Id}");
            if (ACR_ROU_Id != 0) sb.Append($" ROU_Id:{ACR_ROU_Id}");

            if (ACR_STY_Id != 0) sb.Append($" STY_Id:{ACR_STY_Id}");
            if (ACR_TRA_Id != 0) sb.Append($" TRA_Id:{ACR_TRA_Id}");

            // Flags appear only when true, as bare names with no value, so a reader can tell they
            // are flags and not ids.
            if (PAE_ConsignedPreferConsignmentValues) sb.Append(" PAE_ConsignedPreferConsignmentValues");
            if (PAE_ConsignmentsPreferOriginalValues) sb.Append(" PAE_ConsignmentsPreferOriginalValues");
            // Written even when zero, unlike the ids above.
            sb.Append($" PAE_Order: {PAE_Order}" );

            // Target is always the last part and shows the enum member name. An undefined value
            // shows as its number.
            sb.Append($" Target: {ACR_ART_Id}");

            return sb.ToString();
        }
    }
}
