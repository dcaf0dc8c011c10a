/*
 * Turns one accounting rule into display text for an account preview row: a dimension label and
 * value, a source label, a list of conditions and a resource name. Each instance is tied to one
 * dimension of a parent summary, and the parent's account and economic unit names supply the
 * displayed value. Text comes from the terminology provider and from cache lookups keyed by the
 * rule's office. Vehicle, employee and subcontractor lookups are the exception and use the rule's
 * resource office. Every public value is computed when it is read, and nothing is kept beyond the
 * constructor arguments.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Accounting;
using System.Text;
using AccountingRule = Cyritia.Main.Model.Accounting.AccountingRule;
using PriceAccountingType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceAccountingType;

namespace Cyritia.Main.Order.AccountPreview
{
    /// <summary>
    /// Read-only view over an AccountingRule; every public property is a getter that rebuilds its
    /// string on each access from the model, the parent and the cache.
    /// </summary>
    public class RuleViewModel
    {
        readonly ICache _cache;
        readonly AccountingRule _model;
        /// <summary>
        /// Supplies the displayed value: PropertyValue reads the account name or an economic unit
        /// name from it, depending on the dimension.
        /// </summary>
        readonly SummaryViewModel _parent;
        /// <summary>
        /// Decides which suffix Source appends and whether Conditions may add the tax condition.
        /// </summary>
        readonly RuleSource _ruleSource;
        /// <summary>
        /// Column this row shows; it picks the label in PropertyName and the value in
        /// PropertyValue, and it limits the tax condition to the Account dimension.
        /// </summary>
        readonly Dimension _dimension;

        /// <summary>
        /// Stores the arguments only; every cache and terminology lookup is deferred until a
        /// property is read.
        /// </summary>
        public RuleViewModel(ICache cache, SummaryViewModel parent, AccountingRule model, RuleSource ruleSource, Dimension dimension)
        {
            _cache = cache;
            _model = model;
            _parent = parent;
            _ruleSource = ruleSource;
            _dimension = dimension;
        }

        /// <summary>
        /// Office of the rule, used for label and name lookups; resource lookups use
        /// ACR_OFF_Id_Resource instead.
        /// </summary>
        int OFF_Id => _model.OFF_Id;

        /// <summary>
        /// Label for the dimension: a fixed terminology text for Account, otherwise the name the
        /// rule's office gives to that economic unit slot; any other enum value leaves the empty
        /// string.
        /// </summary>
        public string PropertyName
        {
            get
            {
                string name = "";
                switch (_dimension)
                {
                    case Dimension.Account:
                        name = TerminologyProvider.GetTerminology("APF_TXT_Account");
                        break;
                    case Dimension.EconomicUnit1:
                        name = _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit1Name;
                        break;
                    case Dimension.EconomicUnit2:
                        name = _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit2Name;
                        break;
                    case Dimension.EconomicUnit3:
                        name = _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit3Name;
                        break;
                    case Dimension.EconomicUnit4:
                        name = _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit4Name;
                        break;
                    case Dimension.EconomicUnit5:
                        name = _cache.Offices.GetSingle(OFF_Id).OFF_EconomicUnit5Name;
                        break;
                }
                return (name);
            }
        }
        /// <summary>
        /// Value paired with PropertyName through the same dimension switch, read from the parent
        /// summary; an unknown dimension gives an empty string.
        /// </summary>
        public string PropertyValue
        {
            get
            {
                switch (_dimension)
                {
                    case Dimension.Account: return (_parent.ACC_Name);
                    case Dimension.EconomicUnit1: return (_parent.EU1_Name);
                    case Dimension.EconomicUnit2: return (_parent.EU2_Name);
                    case Dimension.EconomicUnit3: return (_parent.EU3_Name);
                    case Dimension.EconomicUnit4: return (_parent.EU4_Name);
                    case Dimension.EconomicUnit5: return (_parent.EU5_Name);
                    default: return ("");
                }
            }
        }

        /// <summary>
        /// Builds the source label in three parts: a base name, then an optional target suffix in
        /// parentheses, then an optional rule source suffix after a space.
        /// </summary>
        public string Source
        {
            get
            {
                string name = "";
                // The cache loads ids it does not hold yet, so only a missing pricing type falls
                // through to the other branches.
                PriceAccountingType pae = _cache.PriceAccountingTypes.GetSingle(OFF_Id, _model.ACR_PAE_Id, loadIfNotExists: true);
                // Base name precedence is the pricing type name first, then the scheme rule label
                // for a rule with ACR_Id above zero, then the commission label for resource
                // commission rules, and the tax label for everything else.
                if (pae != null)
                {
                    name = pae.PAE_Name;
                }
                else if (_model.ACR_Id > 0)
                {
                    name = TerminologyProvider.GetTerminology("APF_TXT_AccountingSchemeRule");
                }
                else if (_ruleSource == RuleSource.ResourceCommission)
                {
                    name = TerminologyProvider.GetTerminology("APF_TXT_ResourcePricingCommission");
                }
                else
                {
                    name = TerminologyProvider.GetTerminology("APF_TXT_Tax");
                }

                // Only additional service and expense targets get a suffix, and other targets keep
                // the base name. For example, pricing type name P with an Expense target and an
                // Internal source gives "P (expense text) internal text".
                switch (_model.ACR_ART_Id)
                {
                    case Model.Tables.ART_AccountingRuleTarget.AdditionalService:
                        name += " (" + TerminologyProvider.GetTerminology("APF_TXT_AddService") + ")";
                        break;
                    case Model.Tables.ART_AccountingRuleTarget.Expense:
                        name += " (" + TerminologyProvider.GetTerminology("APF_TXT_Expense") + ")";
                        break;
                }
                // Paired sources share one suffix: FuelExtra with FuelDiff, CurrencyExtra with
                // CurrencyDiff, and FuelDiff_Internal with FuelDiff_Internal_Reverse. Sources not
                // listed, such as Normal or CreditingUnit, add nothing.
                switch (_ruleSource)
                {
                    case RuleSource.Internal: name += " " + TerminologyProvider.GetTerminology("APF_TXT_Internal"); break;
                    case RuleSource.FuelExtra:
                    case RuleSource.FuelDiff: name += " " + TerminologyProvider.GetTerminology("APF_TXT_FuelExtra"); break;
                    case RuleSource.FuelExtra_Internal: name += " " + TerminologyProvider.GetTerminology("APF_TXT_FuelExtraInternal"); break;
                    case RuleSource.CurrencyExtra:
                    case RuleSource.CurrencyDiff: name += " " + TerminologyProvider.GetTerminology("APF_TXT_CurrencyExtra"); break;
                    case RuleSource.CurrencyExtra_Internal: name += " " + TerminologyProvider.GetTerminology("APF_TXT_CurrencyExtraInternal"); break;
                    case RuleSource.DriverDirectExpense_Internal: name += " " + TerminologyProvider.GetTerminology("APF_TXT_DirectExpense"); break;
                    case RuleSource.InternalReverse: name += " " + TerminologyProvider.GetTerminology("APF_TXT_InternalReverse"); break;
                    case RuleSource.FuelDiff_Internal:
                    case RuleSource.FuelDiff_Internal_Reverse: name += " " + TerminologyProvider.GetTerminology("APF_TXT_Diff"); break;
                    case RuleSource.Diff_Internal: name += " " + TerminologyProvider.GetTerminology("APF_TXT_DiffInternal"); break;
                    case RuleSource.Diff_Internal_Reverse: name += " " + TerminologyProvider.GetTerminology("APF_TXT_DiffInternalReverse"); break;
                    case RuleSource.FuelExtra_Internal_Reverse: name += " " + TerminologyProvider.GetTerminology("APF_TXT_FuelExtraInternalReverse"); break;
                    case RuleSource.CurrencyExtra_Internal_Reverse: name += " " + TerminologyProvider.GetTerminology("APF_TXT_CurrencyExtraInternalReverse"); break;
                    case RuleSource.CrewExpenseReport_Commission: name += " " + TerminologyProvider.GetTerminology("APF_TXT_Commission"); break;
                    case RuleSource.CrewExpenseReport_SalesTax: name += " " + TerminologyProvider.GetTerminology("APF_TXT_SalesTax"); break;
                    case RuleSource.CrewExpenseReport_CostTax: name += " " + TerminologyProvider.GetTerminology("APF_TXT_CostTax"); break;
                }
                return name;
            }
        }
        /// <summary>
        /// Comma-separated list of "name: value" pairs for the rule. A rule with a pricing type
        /// shows that type's single condition, a scheme rule shows every dimension it sets, and
        /// certain sources then add the tax.
        /// </summary>
        public string Conditions
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // A pricing type takes precedence over ACR_Id, so a rule with both shows only its
                // one pricing condition. Vehicle, employee and subcontractor values are looked up
                // under ACR_OFF_Id_Resource and shown as code and name; the others go through the
                // name helpers below.
                if (_model.ACR_PAE_Id > 0)
                {
                    // row created through pricing
                    string conditionValue = (Model.Tables.PAE_PriceAccountingType)_model.ACR_PAE_Id switch
                    {
                        Model.Tables.PAE_PriceAccountingType.PriceCollectionCalculation => PCC_Name,
                        Model.Tables.PAE_PriceAccountingType.Vehicle => _cache.Vehicles.GetSingle(_model.ACR_OFF_Id_Resource, _model.ACR_VHC_Id).CodeAndName,
                        Model.Tables.PAE_PriceAccountingType.MaterialSite => MAS_Name,
                        Model.Tables.PAE_PriceAccountingType.Customer => CUS_Name,
                        Model.Tables.PAE_PriceAccountingType.PriceVehicleType => PVT_Name,
                        Model.Tables.PAE_PriceAccountingType.PriceServiceType => PST_Name,
                        Model.Tables.PAE_PriceAccountingType.Employee => _cache.Employees.GetSingle(_model.ACR_OFF_Id_Resource, _model.ACR_EMP_Id).CodeAndName,
                        Model.Tables.PAE_PriceAccountingType.Subcontractor => _cache.Subcontractors.GetSingle(_model.ACR_OFF_Id_Resource, _model.ACR_SCO_Id).CodeAndName,
                        Model.Tables.PAE_PriceAccountingType.Container => CON_Name,
                        Model.Tables.PAE_PriceAccountingType.Pricelist => PLI_Name,
                        Model.Tables.PAE_PriceAccountingType.PriceAddServiceType => PAT_Name,
                        Model.Tables.PAE_PriceAccountingType.PriceExpenseType => PET_Name,
                        Model.Tables.PAE_PriceAccountingType.AccountingScheme => ASC_Name,
                        Model.Tables.PAE_PriceAccountingType.CustomerProject => CPR_Name,
                        Model.Tables.PAE_PriceAccountingType.AccountingProject => APR_Name,
                        Model.Tables.PAE_PriceAccountingType.Region => REG_Name,
                        Model.Tables.PAE_PriceAccountingType.Manual => TerminologyProvider.GetTerminology("APF_TXT_Manual"),
                        Model.Tables.PAE_PriceAccountingType.Route => ROU_Name,
                        Model.Tables.PAE_PriceAccountingType.ShipmentType => STY_Name,
                        Model.Tables.PAE_PriceAccountingType.Trail => TRA_Name,

                        _ => "",
                    };
                    // Types without a case map to an empty value, which AddCondition drops, so no
                    // pair is written for them.
                    AddCondition(sb, (Model.Tables.PAE_PriceAccountingType)_model.ACR_PAE_Id, conditionValue);
                }
                else if (_model.ACR_Id > 0)
                {
                    // the row created with accounting scheme rules in config
                    BuildAdvancedConditionsSummary(sb);
                }
                // Tax is appended last, and only for these sources, on the Account dimension, when
                // the rule has a tax rate. For example, a Normal source with TAX_Id 3 on the
                // Account dimension adds the tax label and rate name after any other condition.
                switch (_ruleSource)
                {
                    case RuleSource.Normal:
                    case RuleSource.FuelExtra:
                    case RuleSource.CurrencyExtra:
                    case RuleSource.DriverDirectExpense:
                    case RuleSource.FuelDiff:
                    case RuleSource.CurrencyDiff:
                    case RuleSource.FuelDiff_Internal:
                    case RuleSource.CreditingUnit:
                    case RuleSource.FuelDiff_Internal_Reverse:
                    case RuleSource.CrewExpenseReport:
                        if (_model.TAX_Id > 0 && _dimension == Dimension.Account)
                        {
                            string taxConditionName = TerminologyProvider.GetTerminology("APF_TXT_Tax");
                            AddCondition(sb, taxConditionName, TAX_Name);
                        }
                        break;
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Appends one pair for each dimension id above zero, always in this fixed order, to the
        /// builder passed in by Conditions.
        /// </summary>
        string BuildAdvancedConditionsSummary(StringBuilder sb)
        {


            if (_model.ACR_PCC_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.PriceCollectionCalculation, PCC_Name);
            if (_model.ACR_VHC_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.Vehicle, _cache.Vehicles.GetSingle(_model.ACR_OFF_Id_Resource, _model.ACR_VHC_Id).CodeAndName);
            if (_model.ACR_MAS_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.MaterialSite, MAS_Name);
            if (_model.ACR_CUS_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.Customer, CUS_Name);
            if (_model.ACR_PVT_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.PriceVehicleType, PVT_Name);
            if (_model.ACR_PST_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.PriceServiceType, PST_Name);
            if (_model.ACR_EMP_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.Employee, _cache.Employees.GetSingle(_model.ACR_OFF_Id_Resource, _model.ACR_EMP_Id).CodeAndName);
            if (_model.ACR_SCO_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.Subcontractor, _cache.Subcontractors.GetSingle(_model.ACR_OFF_Id_Resource, _model.ACR_SCO_Id).CodeAndName);
            if (_model.ACR_CON_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.Container, CON_Name);
            if (_model.ACR_PLI_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.Pricelist, PLI_Name);
            if (_model.ACR_PAT_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.PriceAddServiceType, PAT_Name);
            if (_model.ACR_PET_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.PriceExpenseType, PET_Name);
            if (_model.ACR_ASC_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.AccountingScheme, ASC_Name);
            if (_model.ACR_CPR_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.CustomerProject, CPR_Name);
            if (_model.ACR_APR_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.AccountingProject, APR_Name);
            if (_model.ACR_REG_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.Region, REG_Name);
            if (_model.ACR_ROU_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.Route, ROU_Name);
            if (_model.ACR_STY_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.ShipmentType, STY_Name);
            if (_model.ACR_TRA_Id > 0) AddCondition(sb, Model.Tables.PAE_PriceAccountingType.Trail, TRA_Name);

            return sb.ToString();
        }

        /// <summary>
        /// Gets the label from the pricing type cache for the rule's office, using the enum's
        /// number as the id, which is the same lookup PAE_Name performs.
        /// </summary>
        void AddCondition(StringBuilder sb, Model.Tables.PAE_PriceAccountingType condition, string conditionValue)
        {
            string conditionName = _cache.PriceAccountingTypes.GetName(OFF_Id, (int)condition);
            AddCondition(sb, conditionName, conditionValue);
        }

        /// <summary>
        /// Skips null or empty values so absent dimensions leave no bare label, and puts ", " only
        /// between pairs. For example, adding A with x to an empty builder gives "A: x", and adding
        /// B with y then gives "A: x, B: y".
        /// </summary>
        void AddCondition(StringBuilder sb, string conditionName, string conditionValue)
        {
            if (!string.IsNullOrEmpty(conditionValue))
            {
                if (sb.Length > 0) sb.Append(", ");

                sb.Append(conditionName);
                sb.Append(": ");
                sb.Append(conditionValue);
            }
        }

        /// <summary>
        /// Name helpers: the plain GetName ones pass the ids straight to the cache even when zero,
        /// while the guarded ones return an empty string without touching the cache when the office
        /// or the id is zero.
        /// </summary>
        public string TAX_Name => _cache.TaxRates.GetName(_model.OFF_Id, _model.TAX_Id);
        public string PAE_Name => _cache.PriceAccountingTypes.GetName(_model.OFF_Id, _model.ACR_PAE_Id);
        public string ART_Name => _cache.AccountingRuleTargets.GetName(_model.OFF_Id, (int)_model.ACR_ART_Id);
        public string ASC_Name => _cache.AccountingSchemes.GetName(_model.OFF_Id, _model.ACR_ASC_Id);
        public string PCC_Name => _cache.PriceCollectionCalculations.GetName(_model.OFF_Id, _model.ACR_PCC_Id);
        public string PAT_Name => _cache.PriceAddServiceTypes.GetName(_model.OFF_Id, _model.ACR_PAT_Id);
        public string PET_Name => _cache.PriceExpenseTypes.GetName(_model.OFF_Id, _model.ACR_PET_Id);
        public string MAS_Name => _cache.MaterialSites.GetName(_model.OFF_Id, _model.ACR_MAS_Id);
        /// <summary>
        /// Customer is read from the full cached record rather than through GetName, and the zero
        /// guard stops that lookup when the office or customer id is zero.
        /// </summary>
        public string CUS_Name => _model.OFF_Id == 0 || _model.ACR_CUS_Id == 0 ? "" : _cache.Customers.GetSingle(_model.OFF_Id, _model.ACR_CUS_Id).CUS_Name;
        public string PVT_Name => _cache.PriceVehicleTypes.GetName(_model.OFF_Id, _model.ACR_PVT_Id);
        public string PST_Name => _cache.ServiceTypes.GetName(_model.OFF_Id, _model.ACR_PST_Id);

        /// <summary>
        /// Resource name, checked in the order vehicle, employee, subcontractor, where the first
        /// non-zero id wins. A rule without a resource office returns an empty string before any
        /// lookup.
        /// </summary>
        public string Resource
        {
            get
            {
                if (_model.ACR_OFF_Id_Resource == 0) return "";
                if (_model.ACR_VHC_Id != 0)
                {
                    Vehicle v = _cache.Vehicles.GetSingle(_model.ACR_OFF_Id_Resource, _model.ACR_VHC_Id);
                    return _cache.Vehicles.GetName(_model.ACR_OFF_Id_Resource, _model.ACR_VHC_Id);
                }
                if (_model.ACR_EMP_Id != 0) return _cache.Employees.GetName(_model.ACR_OFF_Id_Resource, _model.ACR_EMP_Id);
                if (_model.ACR_SCO_Id != 0) return _cache.Subcontractors.GetName(_model.ACR_OFF_Id_Resource, _model.ACR_SCO_Id);
                return "";
            }
        }

        public string CON_Name => _cache.Containers.GetName(_model.OFF_Id, _model.ACR_CON_Id);
        public string PLI_Name => _cache.PriceLists.GetName(_model.OFF_Id, _model.ACR_PLI_Id);
        /// <summary>
        /// These helpers share the zero guard; their empty result is what lets AddCondition leave
        /// such dimensions out of Conditions.
        /// </summary>
        public string CPR_Name => _model.OFF_Id == 0 || _model.ACR_CPR_Id == 0 ? "" : _cache.CustomerProjects.GetName(_model.OFF_Id, _model.ACR_CPR_Id);
        public string APR_Name => _model.OFF_Id == 0 || _model.ACR_APR_Id == 0 ? "" : _cache.AccountingProjects.GetName(_model.OFF_Id, _model.ACR_APR_Id);
        public string REG_Name => _model.OFF_Id == 0 || _model.ACR_REG_Id == 0 ? "" : _cache.Regions.GetName(_model.OFF_Id, _model.ACR_REG_Id);
        public string ROU_Name => _model.OFF_Id == 0 || _model.ACR_ROU_Id == 0 ? "" : _cache.Routes.GetName(_model.OFF_Id, _model.ACR_ROU_Id);
        public string STY_Name => _model.OFF_Id == 0 || _model.ACR_STY_Id == 0 ? "" : _cache.ShipmentTypes.GetName(_model.OFF_Id, _model.ACR_STY_Id);
        public string TRA_Name => _model.OFF_Id == 0 || _model.ACR_TRA_Id == 0 ? "" : _cache.Trails.GetName(_model.OFF_Id, _model.ACR_TRA_Id);

        /// <summary>
        /// Column a row represents: the account, or one of the five economic unit slots whose names
        /// are read from the office in PropertyName.
        /// </summary>
        public enum Dimension
        {
            Account = 0,
            EconomicUnit1 = 1,
            EconomicUnit2 = 2,
            EconomicUnit3 = 3,
            EconomicUnit4 = 4,
            EconomicUnit5 = 5,
        }
    }
}
