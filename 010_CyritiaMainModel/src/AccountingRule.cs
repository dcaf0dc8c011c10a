/*
 * Holds one accounting rule: price accounting group ids, account ids and parent link ids read from
 * a DataRow. LoadAsSearchResult reads the few columns a list needs, and Load calls it first and
 * then reads every remaining id column. The seven PriceAccountingGroup objects are never read from
 * the row; they stay null until assigned or until CreateSubObjectsIfNeeeded runs. HasValue tells
 * whether anything has been filled in, and Key joins the link ids into one string. SetParentId
 * points the rule at one parent record, and PostCopyActions clears ids on a copied rule and its
 * groups and marks the rule for saving.
 */
using Cyritia.Main.Utility;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model;

public class AccountingRule : ModelBase
{
    /// <summary>
    /// Record id; when it is 0, PostCopyActions here leaves SaveAction alone, and
    /// AccountingRuleGroup.PostCopyActions skips the rule entirely.
    /// </summary>
    public int ACR_Id { get; set; }
    /// <summary>
    /// JsonIgnoreCondition.Never makes System.Text.Json always write and read this property, even
    /// when serializer options would skip default values.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)] public int ACR_ART_Id { get; set; }
    /// <summary>
    /// First segment of Key; SetParentId takes a price accounting type as a parameter but does not
    /// write it here.
    /// </summary>
    public int ACR_PAE_Id { get; set; }
    /// <summary>
    /// Reset and possibly set by SetParentId, but left out of Key, so two rules that differ only
    /// here produce the same Key.
    /// </summary>
    public int ACR_ASC_Id { get; set; }
    /// <summary>
    /// These PAG ids are loaded from the row, but HasValue ignores them and checks the matching
    /// PriceAccountingGroup objects instead.
    /// </summary>
    public int ACR_PAG_Id_Delivery { get; set; }
    public int ACR_PAG_Id_FuelExtra { get; set; }
    public int ACR_PAG_Id_CurrencyExtra { get; set; }
    public int ACR_PAG_Id_Diff { get; set; }
    public int ACR_ACC_Id_DirectExpense { get; set; }
    public int ACR_PAG_Id_DeliveryCost { get; set; }
    public int ACR_PAG_Id_FuelExtraCost { get; set; }
    public int ACR_PAG_Id_CurrencyExtraCost { get; set; }
    /// <summary>
    /// Each of these eight account ids, like ACR_ACC_Id_DirectExpense, makes HasValue true when
    /// non-zero.
    /// </summary>
    public int ACR_ACC_Id_DeliveryInternal { get; set; }
    public int ACR_ACC_Id_FuelExtraInternal { get; set; }
    public int ACR_ACC_Id_CurrencyExtraInternal { get; set; }
    public int ACR_ACC_Id_DiffInternal { get; set; }
    public int ACR_ACC_Id_DeliveryInternalReverse { get; set; }
    public int ACR_ACC_Id_FuelExtraInternalReverse { get; set; }
    public int ACR_ACC_Id_CurrencyExtraInternalReverse { get; set; }
    public int ACR_ACC_Id_DiffInternalReverse { get; set; }
    /// <summary>
    /// Each of the twenty EU ids in the four blocks below is checked by HasValue, and any non-zero
    /// one makes it true.
    /// </summary>
    public int ACR_EU1_Id { get; set; }
    public int ACR_EU2_Id { get; set; }
    public int ACR_EU3_Id { get; set; }
    public int ACR_EU4_Id { get; set; }
    public int ACR_EU5_Id { get; set; }
    public int ACR_EU1_IdCost { get; set; }
    public int ACR_EU2_IdCost { get; set; }
    public int ACR_EU3_IdCost { get; set; }
    public int ACR_EU4_IdCost { get; set; }
    public int ACR_EU5_IdCost { get; set; }
    public int ACR_EU1_IdInternal { get; set; }
    public int ACR_EU2_IdInternal { get; set; }
    public int ACR_EU3_IdInternal { get; set; }
    public int ACR_EU4_IdInternal { get; set; }
    public int ACR_EU5_IdInternal { get; set; }
    public int ACR_EU1_IdInternalReverse { get; set; }
    public int ACR_EU2_IdInternalReverse { get; set; }
    public int ACR_EU3_IdInternalReverse { get; set; }
    public int ACR_EU4_IdInternalReverse { get; set; }
    public int ACR_EU5_IdInternalReverse { get; set; }
    /// <summary>
    /// Parent link ids down to ACR_TRA_Id: all of them are part of Key, and SetParentId zeroes
    /// every one before it sets the one that matches the type.
    /// </summary>
    public int ACR_PCC_Id { get; set; }
    public int ACR_PAT_Id { get; set; }
    public int ACR_PET_Id { get; set; }
    public int ACR_MAS_Id { get; set; }
    public int ACR_CUS_Id { get; set; }
    public int ACR_PVT_Id { get; set; }
    public int ACR_PST_Id { get; set; }
    /// <summary>
    /// SetParentId sets this to the base OFF_Id only for the Driver, Subcontractor and Vehicle
    /// types; Load casts it directly, so the column must not be null.
    /// </summary>
    public int ACR_OFF_Id_Resource { get; set; }
    public int ACR_EMP_Id { get; set; }
    public int ACR_VHC_Id { get; set; }
    public int ACR_SCO_Id { get; set; }
    public int ACR_CON_Id { get; set; }
    public int ACR_PLI_Id { get; set; }
    public int ACR_INI_Id { get; set; }
    public int ACR_BAT_Id { get; set; }
    public int ACR_CPR_Id { get; set; }
    public int ACR_APR_Id { get; set; }
    public int ACR_REG_Id { get; set; }
    public int ACR_ROU_Id { get; set; }
    public int ACR_STY_Id { get; set; }
    public int ACR_TRA_Id { get; set; }
    /// <summary>
    /// Always serialized, like ACR_ART_Id; the constructor starts it at 1.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore(Condition = JsonIgnoreCondition.Never)] public int ACR_Order { get; set; }
    public string ACR_Name { get; set; }

    /// <summary>
    /// Maps onto the base IsActive flag, so both names read and write one value.
    /// </summary>
    public bool ACR_Active { get => IsActive; set => IsActive = value; }
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Not filled by Load; each stays null until assigned or created by CreateSubObjectsIfNeeeded,
    /// and HasValue and PostCopyActions skip a null one.
    /// </summary>
    public PriceAccountingGroup Delivery { get; set; }
    public PriceAccountingGroup FuelExtra { get; set; }
    public PriceAccountingGroup CurrencyExtra { get; set; }
    public PriceAccountingGroup Diff { get; set; }
    public PriceAccountingGroup DeliveryCost { get; set; }
    public PriceAccountingGroup FuelExtraCost { get; set; }
    public PriceAccountingGroup CurrencyExtraCost { get; set; }

    /// <summary>
    /// A new rule starts with an empty name, the Delivery target, order 1 and active; with no ids
    /// and no groups set, HasValue is false for it.
    /// </summary>
    public AccountingRule()
    {
        ACR_Name = string.Empty;

        // Stored as the enum's int value; AccountingRuleGroup.GetNewEmpty replaces it with a value
        // for each slot.
        ACR_ART_Id = (int)Tables.ART_AccountingRuleTarget.Delivery;
        ACR_Order = 1;

        ACR_Active = true;

    }

    /// <summary>
    /// Reads only office, id, name and active; the direct casts throw InvalidCastException if any
    /// of these columns is DBNull, and all other properties keep their current values.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        ACR_Id = (int)dr["ACR_Id"];
        ACR_Name = (string)dr["ACR_Name"];
        ACR_Active = (bool)dr["ACR_Active"];
    }

    /// <summary>
    /// Creates an empty PriceAccountingGroup for each of the seven slots that is null and keeps any
    /// existing one, so a second call changes nothing.
    /// </summary>
    public void CreateSubObjectsIfNeeeded()
    {
        if (Delivery == null)
        {
            Delivery = new PriceAccountingGroup();
        }

        if (FuelExtra == null)
        {
            FuelExtra = new PriceAccountingGroup();
        }

        if (Delivery == null)
        {
            Delivery = new PriceAccountingGroup();
        }

        if (CurrencyExtra == null)
        {
            CurrencyExtra = new PriceAccountingGroup();
        }

        if (Diff == null)
        {
            Diff = new PriceAccountingGroup();
        }

        if (DeliveryCost == null)
        {
            DeliveryCost = new PriceAccountingGroup();
        }

        if (FuelExtraCost == null)
        {
            FuelExtraCost = new PriceAccountingGroup();
        }

        if (CurrencyExtraCost == null)
        {
            CurrencyExtraCost = new PriceAccountingGroup();
        }
    }

    /// <summary>
    /// The row must have every column named below, because the DataRow indexer throws
    /// ArgumentException for a missing column name.
    /// </summary>
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        // ACR_ART_Id, ACR_OFF_Id_Resource and ACR_Order are cast directly and need non-null int
        // columns; every other id goes through Util.CheckForNullInteger.
        ACR_ART_Id = (int)dr["ACR_ART_Id"];
        ACR_PAE_Id = Util.CheckForNullInteger(dr["ACR_PAE_Id"]);
        ACR_ASC_Id = Util.CheckForNullInteger(dr["ACR_ASC_Id"]);
        ACR_PAG_Id_Delivery = Util.CheckForNullInteger(dr["ACR_PAG_Id_Delivery"]);
        ACR_PAG_Id_FuelExtra = Util.CheckForNullInteger(dr["ACR_PAG_Id_FuelExtra"]);
        ACR_PAG_Id_CurrencyExtra = Util.CheckForNullInteger(dr["ACR_PAG_Id_CurrencyExtra"]);
        ACR_PAG_Id_Diff = Util.CheckForNullInteger(dr["ACR_PAG_Id_Diff"]);
        ACR_ACC_Id_DirectExpense = Util.CheckForNullInteger(dr["ACR_ACC_Id_DirectExpense"]);
        ACR_PAG_Id_DeliveryCost = Util.CheckForNullInteger(dr["ACR_PAG_Id_DeliveryCost"]);
        ACR_PAG_Id_FuelExtraCost = Util.CheckForNullInteger(dr["ACR_PAG_Id_FuelExtraCost"]);
        ACR_PAG_Id_CurrencyExtraCost = Util.CheckForNullInteger(dr["ACR_PAG_Id_CurrencyExtraCost"]);
        ACR_ACC_Id_DeliveryInternal = Util.CheckForNullInteger(dr["ACR_ACC_Id_DeliveryInternal"]);
        ACR_ACC_Id_FuelExtraInternal = Util.CheckForNullInteger(dr["ACR_ACC_Id_FuelExtraInternal"]);
        ACR_ACC_Id_CurrencyExtraInternal = Util.CheckForNullInteger(dr["ACR_ACC_Id_CurrencyExtraInternal"]);
        ACR_ACC_Id_DiffInternal = Util.CheckForNullInteger(dr["ACR_ACC_Id_DiffInternal"]);
        ACR_ACC_Id_DeliveryInternalReverse = Util.CheckForNullInteger(dr["ACR_ACC_Id_DeliveryInternalReverse"]);
        ACR_ACC_Id_FuelExtraInternalReverse = Util.CheckForNullInteger(dr["ACR_ACC_Id_FuelExtraInternalReverse"]);
        ACR_ACC_Id_CurrencyExtraInternalReverse = Util.CheckForNullInteger(dr["ACR_ACC_Id_CurrencyExtraInternalReverse"]);
        ACR_ACC_Id_DiffInternalReverse = Util.CheckForNullInteger(dr["ACR_ACC_Id_DiffInternalReverse"]);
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
        ACR_PCC_Id = Util.CheckForNullInteger(dr["ACR_PCC_Id"]);
        ACR_PAT_Id = Util.CheckForNullInteger(dr["ACR_PAT_Id"]);
        ACR_PET_Id = Util.CheckForNullInteger(dr["ACR_PET_Id"]);
        ACR_MAS_Id = Util.CheckForNullInteger(dr["ACR_MAS_Id"]);
        ACR_CUS_Id = Util.CheckForNullInteger(dr["ACR_CUS_Id"]);
        ACR_PVT_Id = Util.CheckForNullInteger(dr["ACR_PVT_Id"]);
        ACR_PST_Id = Util.CheckForNullInteger(dr["ACR_PST_Id"]);
        ACR_OFF_Id_Resource = (int)dr["ACR_OFF_Id_Resource"];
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
        ACR_Order = (int)dr["ACR_Order"];
    }

    /// <summary>
    /// True as soon as anything is filled in: a non-null sub-group whose own HasValue is true, a
    /// non-zero internal, reverse, direct expense or EU account id, or a non-empty name. The checks
    /// run in order and stop at the first hit; PAG ids and parent links are never checked.
    /// </summary>
    public bool HasValue
    {
        get
        {
            if (Delivery != null && Delivery.HasValue)
            {
                return true;
            }
            else if (FuelExtra != null && FuelExtra.HasValue)
            {
                return true;
            }
            else if (CurrencyExtra != null && CurrencyExtra.HasValue)
            {
                return true;
            }
            else if (Diff != null && Diff.HasValue)
            {
                return true;
            }
            else if (DeliveryCost != null && DeliveryCost.HasValue)
            {
                return true;
            }
            else if (FuelExtraCost != null && FuelExtraCost.HasValue)
            {
                return true;
            }
            else if (CurrencyExtraCost != null && CurrencyExtraCost.HasValue)
            {
                return true;
            }
            else if (ACR_ACC_Id_DeliveryInternal != 0)
            {
                return true;
            }
            else if (ACR_ACC_Id_FuelExtraInternal != 0)
            {
                return true;
            }
            else if (ACR_ACC_Id_CurrencyExtraInternal != 0)
            {
                return true;
            }
            else if (ACR_ACC_Id_DiffInternal != 0)
            {
                return true;
            }
            else if (ACR_ACC_Id_DeliveryInternalReverse != 0)
            {
                return true;
            }
            else if (ACR_ACC_Id_FuelExtraInternalReverse != 0)
            {
                return true;
            }
            else if (ACR_ACC_Id_CurrencyExtraInternalReverse != 0)
            {
                return true;
            }
            else if (ACR_ACC_Id_DiffInternalReverse != 0)
            {
                return true;
            }
            else if (ACR_ACC_Id_DirectExpense != 0)
            {
                return true;
            }
            else if (ACR_EU1_Id != 0)
            {
                return true;
            }
            else if (ACR_EU2_Id != 0)
            {
                return true;
            }
            else if (ACR_EU3_Id != 0)
            {
                return true;
            }
            else if (ACR_EU4_Id != 0)
            {
                return true;
            }
            else if (ACR_EU5_Id != 0)
            {
                return true;
            }
            else if (ACR_EU1_IdCost != 0)
            {
                return true;
            }
            else if (ACR_EU2_IdCost != 0)
            {
                return true;
            }
            else if (ACR_EU3_IdCost != 0)
            {
                return true;
            }
            else if (ACR_EU4_IdCost != 0)
            {
                return true;
            }
            else if (ACR_EU5_IdCost != 0)
            {
                return true;
            }
            else if (ACR_EU1_IdInternal != 0)
            {
                return true;
            }
            else if (ACR_EU2_IdInternal != 0)
            {
                return true;
            }
            else if (ACR_EU3_IdInternal != 0)
            {
                return true;
            }
            else if (ACR_EU4_IdInternal != 0)
            {
                return true;
            }
            else if (ACR_EU5_IdInternal != 0)
            {
                return true;
            }
            else if (ACR_EU1_IdInternalReverse != 0)
            {
                return true;
            }
            else if (ACR_EU2_IdInternalReverse != 0)
            {
                return true;
            }
            else if (ACR_EU3_IdInternalReverse != 0)
            {
                return true;
            }
            else if (ACR_EU4_IdInternalReverse != 0)
            {
                return true;
            }
            else if (ACR_EU5_IdInternalReverse != 0)
            {
                return true;
            }
            else if (!string.IsNullOrEmpty(this.ACR_Name))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Joins ACR_PAE_Id and the 21 parent link ids in a fixed order, each followed by a dash; for
    /// example, ACR_PAE_Id 3, ACR_CUS_Id 42 and all others 0 give "3-0-0-0-0-42-" followed by
    /// sixteen "0-".
    /// </summary>
    public string Key
    {
        get
        {
            // Even a rule with every id at 0 gives twenty-two "0-" pairs, never an empty string.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(ACR_PAE_Id.ToString() + "-");
            sb.Append(ACR_PCC_Id.ToString() + "-");
            sb.Append(ACR_PAT_Id.ToString() + "-");
            sb.Append(ACR_PET_Id.ToString() + "-");
            sb.Append(ACR_MAS_Id.ToString() + "-");
            sb.Append(ACR_CUS_Id.ToString() + "-");
            sb.Append(ACR_PVT_Id.ToString() + "-");
            sb.Append(ACR_PST_Id.ToString() + "-");
            sb.Append(ACR_OFF_Id_Resource.ToString() + "-");
            sb.Append(ACR_EMP_Id.ToString() + "-");
            sb.Append(ACR_VHC_Id.ToString() + "-");
            sb.Append(ACR_SCO_Id.ToString() + "-");
            sb.Append(ACR_CON_Id.ToString() + "-");
            sb.Append(ACR_PLI_Id.ToString() + "-");
            sb.Append(ACR_INI_Id.ToString() + "-");
            sb.Append(ACR_BAT_Id.ToString() + "-");
            sb.Append(ACR_CPR_Id.ToString() + "-");
            sb.Append(ACR_APR_Id.ToString() + "-");
            sb.Append(ACR_REG_Id.ToString() + "-");
            sb.Append(ACR_ROU_Id.ToString() + "-");
            sb.Append(ACR_STY_Id.ToString() + "-");
            sb.Append(ACR_TRA_Id.ToString() + "-");
            return sb.ToString();
        }
    }

    /// <summary>
    /// Only a rule that already has an id changes here: the id becomes 0 and SaveAction becomes
    /// Save, while a rule with id 0 keeps its SaveAction. Each non-null price group then runs its
    /// own PostCopyActions, whatever this rule's id was.
    /// </summary>
    public void PostCopyActions()
    {
        if (ACR_Id != 0)
        {
            ACR_Id = 0;
            SaveAction = SaveActions.Save;
        }
        if (Delivery != null)
        {
            Delivery.PostCopyActions();
        }
        if (FuelExtra != null)
        {
            FuelExtra.PostCopyActions();
        }
        if (CurrencyExtra != null)
        {
            CurrencyExtra.PostCopyActions();
        }
        if (Diff != null)
        {
            Diff.PostCopyActions();
        }
        if (DeliveryCost != null)
        {
            DeliveryCost.PostCopyActions();
        }
        if (FuelExtraCost != null)
        {
            FuelExtraCost.PostCopyActions();
        }
        if (CurrencyExtraCost != null)
        {
            CurrencyExtraCost.PostCopyActions();
        }
    }

    /// <summary>
    /// First resets every parent link, including ACR_ASC_Id and ACR_OFF_Id_Resource, then sets the
    /// single field that matches PAE_Id. A type not listed in the switch leaves them all at 0, and
    /// ACR_PAE_Id itself is never written.
    /// </summary>
    public void SetParentId(int parentId, Tables.PAE_PriceAccountingType PAE_Id)
    {
        this.ACR_ASC_Id = 0;
        this.ACR_PAT_Id = 0;
        this.ACR_CON_Id = 0;
        this.ACR_CUS_Id = 0;
        this.ACR_EMP_Id = 0;
        this.ACR_PET_Id = 0;
        this.ACR_MAS_Id = 0;
        this.ACR_PCC_Id = 0;
        this.ACR_PLI_Id = 0;
        this.ACR_PST_Id = 0;
        this.ACR_SCO_Id = 0;
        this.ACR_VHC_Id = 0;
        this.ACR_PVT_Id = 0;
        this.ACR_INI_Id = 0;
        this.ACR_BAT_Id = 0;
        this.ACR_CPR_Id = 0;
        this.ACR_APR_Id = 0;
        this.ACR_REG_Id = 0;
        this.ACR_ROU_Id = 0;
        this.ACR_STY_Id = 0;
        this.ACR_TRA_Id = 0;
        this.ACR_OFF_Id_Resource = 0;

        // For Driver, Subcontractor and Vehicle, the resource office is also set to the base
        // OFF_Id; for example, SetParentId(17, Vehicle) with OFF_Id 5 leaves ACR_VHC_Id 17,
        // ACR_OFF_Id_Resource 5 and every other link 0.
        switch (PAE_Id)
        {
            case Tables.PAE_PriceAccountingType.AccountingScheme:
                this.ACR_ASC_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.AddServiceType:
                this.ACR_PAT_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.Container:
                this.ACR_CON_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.Customer:
                this.ACR_CUS_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.Driver:
                ACR_OFF_Id_Resource = OFF_Id;
                this.ACR_EMP_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.ExpenseType:
                this.ACR_PET_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.MaterialSite:
                this.ACR_MAS_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.PriceItem:
                this.ACR_PCC_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.Pricelist:
                this.ACR_PLI_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.ServiceType:
                this.ACR_PST_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.Subcontractor:
                ACR_OFF_Id_Resource = OFF_Id;
                this.ACR_SCO_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.Vehicle:
                ACR_OFF_Id_Resource = OFF_Id;
                this.ACR_VHC_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.VehicleType:
                this.ACR_PVT_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.InvoiceItem:
                this.ACR_INI_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.BillAddition:
                this.ACR_BAT_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.CustomerProject:
                this.ACR_CPR_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.AccountingProject:
                this.ACR_APR_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.Region:
                this.ACR_REG_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.Route:
                this.ACR_ROU_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.ShipmentType:
                this.ACR_STY_Id = parentId;
                break;
            case Tables.PAE_PriceAccountingType.Trail:
                this.ACR_TRA_Id = parentId;
                break;
        }
    }
}
