/*
 * Holds one accounting rule row as a cached object that reports its own changes. Load copies each
 * column of a DataRow into properties that can only be set from inside the class. GetAll and
 * GetSingle ask an ICache data source for the DataSet those rows come from. Each setter stores its
 * value and calls OnPropertyChanged with the property's own name only when the value differs, so
 * reloading from a fresh row notifies listeners just for the columns that changed. Id, Order, Name
 * and Active live in the SelectableItem base and are exposed here under ACR_ names; the other
 * columns are kept in this class's own fields.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Every setter in this class is private, and Load is the only shown code that calls them.
    /// Outside code can read the values and listen for change events but cannot edit a rule
    /// directly.
    /// </summary>
    public class AccountingRule : SelectableItem
    {
        #region cache fields

        /// <summary>
        /// _ACR_ART_Id and _ACR_OFF_Id_Resource are the only non-nullable fields here. They hold 0
        /// until Load runs, and Load fills them with direct (int) casts rather than the nullable
        /// conversion the others use.
        /// </summary>
        private int _ACR_ART_Id;
		/// <summary>
		/// Each nullable field takes the int? that Util.CheckForNullableInteger returns for its
		/// column, null included, so a rule can leave any of these ids without a value.
		/// </summary>
		private int? _ACR_PAE_Id;
		private int? _ACR_ASC_Id;
		/// <summary>
		/// The PAG fields come in a set of four: Delivery, FuelExtra, CurrencyExtra and Diff. Cost
		/// counterparts exist for the first three only, so there is no Diff cost field.
		/// </summary>
		private int? _ACR_PAG_Id_Delivery;
		private int? _ACR_PAG_Id_FuelExtra;
		private int? _ACR_PAG_Id_CurrencyExtra;
		private int? _ACR_PAG_Id_Diff;
		/// <summary>
		/// DirectExpense is the only ACC field without an Internal or InternalReverse suffix.
		/// </summary>
		private int? _ACR_ACC_Id_DirectExpense;
        private int? _ACR_PAG_Id_DeliveryCost;
        private int? _ACR_PAG_Id_FuelExtraCost;
        private int? _ACR_PAG_Id_CurrencyExtraCost;
        /// <summary>
        /// The four Internal ACC fields follow the PAG naming (Delivery, FuelExtra, CurrencyExtra,
        /// Diff), and each has an InternalReverse partner declared right after the group.
        /// </summary>
        private int? _ACR_ACC_Id_DeliveryInternal;
        private int? _ACR_ACC_Id_FuelExtraInternal;
        private int? _ACR_ACC_Id_CurrencyExtraInternal;
        private int? _ACR_ACC_Id_DiffInternal;
        private int? _ACR_ACC_Id_DeliveryInternalReverse;
        private int? _ACR_ACC_Id_FuelExtraInternalReverse;
        private int? _ACR_ACC_Id_CurrencyExtraInternalReverse;
        private int? _ACR_ACC_Id_DiffInternalReverse;
        /// <summary>
        /// The EU fields form four sets of five, numbered 1 to 5: plain, Cost, Internal and
        /// InternalReverse. That makes twenty fields, each read by Load from the column of the same
        /// name.
        /// </summary>
        private int? _ACR_EU1_Id;
		private int? _ACR_EU2_Id;
		private int? _ACR_EU3_Id;
		private int? _ACR_EU4_Id;
		private int? _ACR_EU5_Id;
        private int? _ACR_EU1_IdCost;
        private int? _ACR_EU2_IdCost;
        private int? _ACR_EU3_IdCost;
        private int? _ACR_EU4_IdCost;
        private int? _ACR_EU5_IdCost;
        private int? _ACR_EU1_IdInternal;
        private int? _ACR_EU2_IdInternal;
        private int? _ACR_EU3_IdInternal;
        private int? _ACR_EU4_IdInternal;
        private int? _ACR_EU5_IdInternal;
        private int? _ACR_EU1_IdInternalReverse;
        private int? _ACR_EU2_IdInternalReverse;
        private int? _ACR_EU3_IdInternalReverse;
        private int? _ACR_EU4_IdInternalReverse;
        private int? _ACR_EU5_IdInternalReverse;
        /// <summary>
        /// From here on, the nullable ids stand alone rather than in numbered or suffixed sets.
        /// Their declaration order matches the order of the assignments in Load.
        /// </summary>
        private int? _ACR_PCC_Id;
		private int? _ACR_PAT_Id;
		private int? _ACR_PET_Id;
		private int? _ACR_MAS_Id;
		private int? _ACR_CUS_Id;
		private int? _ACR_PVT_Id;
		private int? _ACR_PST_Id;
		/// <summary>
		/// The base OFF_Id and this field are filled from two different columns, and nothing in
		/// this class keeps them equal.
		/// </summary>
		private int _ACR_OFF_Id_Resource;
		private int? _ACR_EMP_Id;
		private int? _ACR_VHC_Id;
		private int? _ACR_SCO_Id;
		private int? _ACR_CON_Id;
		private int? _ACR_PLI_Id;
		private int? _ACR_INI_Id;
		private int? _ACR_BAT_Id;
		private int? _ACR_CPR_Id;
		private int? _ACR_APR_Id;
		private int? _ACR_REG_Id;
		private int? _ACR_ROU_Id;	
		private int? _ACR_STY_Id;
		private int? _ACR_TRA_Id;

		/// <summary>
		/// Wraps the base Id. The change event carries the name ACR_Id, so listeners on this
		/// property learn of a new id that Load applies.
		/// </summary>
		public int ACR_Id
        {
            get { return Id; }
            private set
            {
                // Comparing first means that loading the same id again raises no event.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("ACR_Id");
                }
            }
        }

        /// <summary>
        /// Wraps the base Order and reports changes under the name ACR_Order.
        /// </summary>
        public int ACR_Order
        {
            get { return Order; }
            private set
            {
                // Order is a plain int, so the check is a simple value comparison and an unchanged
                // order stays silent.
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged("ACR_Order");
                }
            }
        }

        /// <summary>
        /// Wraps the base Name and reports changes under the name ACR_Name.
        /// </summary>
        public string ACR_Name
        {
            get { return Name; }
            private set
            {
                // The string != operator compares contents, so a reload with an equal name raises
                // nothing even when the row supplies a different string instance.
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("ACR_Name");
                }
            }
        }

        /// <summary>
        /// Wraps the base Active flag and reports changes under the name ACR_Active.
        /// </summary>
        public bool ACR_Active
        {
            get { return Active; }
            private set
            {
                // Only a real flip of the flag, true to false or false to true, produces a
                // notification.
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged("ACR_Active");
                }
            }
        }

        /// <summary>
        /// This id is non-nullable, so after a successful Load it always holds the row's value,
        /// never a missing one; ToString prints it.
        /// </summary>
        public int ACR_ART_Id
        {
            get { return _ACR_ART_Id; }
            private set
            {
                if (_ACR_ART_Id != value)
                {
                    _ACR_ART_Id = value;
                    OnPropertyChanged("ACR_ART_Id");
                }
            }
        }

        /// <summary>
        /// ToString also prints this id. A null here shows as 0 in that label.
        /// </summary>
        public int? ACR_PAE_Id
        {
            get { return _ACR_PAE_Id; }
            private set
            {
                // The lifted != on int? treats two nulls as equal and a null and a number as
                // different. So 5 to null and null to 5 both notify, while null to null and 5 to 5
                // do not.
                if (_ACR_PAE_Id != value)
                {
                    _ACR_PAE_Id = value;
                    OnPropertyChanged("ACR_PAE_Id");
                }
            }
        }

        /// <summary>
        /// This id follows the same nullable pattern; Load fills it right after ACR_PAE_Id.
        /// </summary>
        public int? ACR_ASC_Id
        {
            get { return _ACR_ASC_Id; }
            private set
            {
                if (_ACR_ASC_Id != value)
                {
                    _ACR_ASC_Id = value;
                    OnPropertyChanged("ACR_ASC_Id");
                }
            }
        }

        /// <summary>
        /// First of the four PAG properties, all with identical setter logic. Each notifies under
        /// its own property name, which must match the name passed to OnPropertyChanged for
        /// listeners keyed on that name.
        /// </summary>
        public int? ACR_PAG_Id_Delivery
        {
            get { return _ACR_PAG_Id_Delivery; }
            private set
            {
                if (_ACR_PAG_Id_Delivery != value)
                {
                    _ACR_PAG_Id_Delivery = value;
                    OnPropertyChanged("ACR_PAG_Id_Delivery");
                }
            }
        }

        public int? ACR_PAG_Id_FuelExtra
        {
            get { return _ACR_PAG_Id_FuelExtra; }
            private set
            {
                if (_ACR_PAG_Id_FuelExtra != value)
                {
                    _ACR_PAG_Id_FuelExtra = value;
                    OnPropertyChanged("ACR_PAG_Id_FuelExtra");
                }
            }
        }

        public int? ACR_PAG_Id_CurrencyExtra
        {
            get { return _ACR_PAG_Id_CurrencyExtra; }
            private set
            {
                if (_ACR_PAG_Id_CurrencyExtra != value)
                {
                    _ACR_PAG_Id_CurrencyExtra = value;
                    OnPropertyChanged("ACR_PAG_Id_CurrencyExtra");
                }
            }
        }

        /// <summary>
        /// Diff has no Cost counterpart among the PAG properties, unlike Delivery, FuelExtra and
        /// CurrencyExtra.
        /// </summary>
        public int? ACR_PAG_Id_Diff
        {
            get { return _ACR_PAG_Id_Diff; }
            private set
            {
                if (_ACR_PAG_Id_Diff != value)
                {
                    _ACR_PAG_Id_Diff = value;
                    OnPropertyChanged("ACR_PAG_Id_Diff");
                }
            }
        }

        /// <summary>
        /// This nullable ACC id stands apart from the Internal and InternalReverse ACC pairs below.
        /// </summary>
        public int? ACR_ACC_Id_DirectExpense
        {
            get { return _ACR_ACC_Id_DirectExpense; }
            private set
            {
                if (_ACR_ACC_Id_DirectExpense != value)
                {
                    _ACR_ACC_Id_DirectExpense = value;
                    OnPropertyChanged("ACR_ACC_Id_DirectExpense");
                }
            }
        }

        /// <summary>
        /// These three Cost properties mirror the Delivery, FuelExtra and CurrencyExtra PAG
        /// properties and are loaded right after DirectExpense.
        /// </summary>
        public int? ACR_PAG_Id_DeliveryCost
        {
            get { return _ACR_PAG_Id_DeliveryCost; }
            private set
            {
                if (_ACR_PAG_Id_DeliveryCost != value)
                {
                    _ACR_PAG_Id_DeliveryCost = value;
                    OnPropertyChanged("ACR_PAG_Id_DeliveryCost");
                }
            }
        }

        public int? ACR_PAG_Id_FuelExtraCost
        {
            get { return _ACR_PAG_Id_FuelExtraCost; }
            private set
            {
                if (_ACR_PAG_Id_FuelExtraCost != value)
                {
                    _ACR_PAG_Id_FuelExtraCost = value;
                    OnPropertyChanged("ACR_PAG_Id_FuelExtraCost");
                }
            }
        }

        public int? ACR_PAG_Id_CurrencyExtraCost
        {
            get { return _ACR_PAG_Id_CurrencyExtraCost; }
            private set
            {
                if (_ACR_PAG_Id_CurrencyExtraCost != value)
                {
                    _ACR_PAG_Id_CurrencyExtraCost = value;
                    OnPropertyChanged("ACR_PAG_Id_CurrencyExtraCost");
                }
            }
        }

        /// <summary>
        /// Start of the four Internal ACC properties. Each has a matching InternalReverse property
        /// further down, and Load assigns all four Internal ones before any Reverse one.
        /// </summary>
        public int? ACR_ACC_Id_DeliveryInternal
        {
            get { return _ACR_ACC_Id_DeliveryInternal; }
            private set
            {
                if (_ACR_ACC_Id_DeliveryInternal != value)
                {
                    _ACR_ACC_Id_DeliveryInternal = value;
                    OnPropertyChanged("ACR_ACC_Id_DeliveryInternal");
                }
            }
        }

        public int? ACR_ACC_Id_FuelExtraInternal
        {
            get { return _ACR_ACC_Id_FuelExtraInternal; }
            private set
            {
                if (_ACR_ACC_Id_FuelExtraInternal != value)
                {
                    _ACR_ACC_Id_FuelExtraInternal = value;
                    OnPropertyChanged("ACR_ACC_Id_FuelExtraInternal");
                }
            }
        }

        public int? ACR_ACC_Id_CurrencyExtraInternal
        {
            get { return _ACR_ACC_Id_CurrencyExtraInternal; }
            private set
            {
                if (_ACR_ACC_Id_CurrencyExtraInternal != value)
                {
                    _ACR_ACC_Id_CurrencyExtraInternal = value;
                    OnPropertyChanged("ACR_ACC_Id_CurrencyExtraInternal");
                }
            }
        }

        public int? ACR_ACC_Id_DiffInternal
        {
            get { return _ACR_ACC_Id_DiffInternal; }
            private set
            {
                if (_ACR_ACC_Id_DiffInternal != value)
                {
                    _ACR_ACC_Id_DiffInternal = value;
                    OnPropertyChanged("ACR_ACC_Id_DiffInternal");
                }
            }
        }

        /// <summary>
        /// Start of the four InternalReverse ACC properties, in the same Delivery, FuelExtra,
        /// CurrencyExtra, Diff order as the Internal set.
        /// </summary>
        public int? ACR_ACC_Id_DeliveryInternalReverse
        {
            get { return _ACR_ACC_Id_DeliveryInternalReverse; }
            private set
            {
                if (_ACR_ACC_Id_DeliveryInternalReverse != value)
                {
                    _ACR_ACC_Id_DeliveryInternalReverse = value;
                    OnPropertyChanged("ACR_ACC_Id_DeliveryInternalReverse");
                }
            }
        }

        public int? ACR_ACC_Id_FuelExtraInternalReverse
        {
            get { return _ACR_ACC_Id_FuelExtraInternalReverse; }
            private set
            {
                if (_ACR_ACC_Id_FuelExtraInternalReverse != value)
                {
                    _ACR_ACC_Id_FuelExtraInternalReverse = value;
                    OnPropertyChanged("ACR_ACC_Id_FuelExtraInternalReverse");
                }
            }
        }

        public int? ACR_ACC_Id_CurrencyExtraInternalReverse
        {
            get { return _ACR_ACC_Id_CurrencyExtraInternalReverse; }
            private set
            {
                if (_ACR_ACC_Id_CurrencyExtraInternalReverse != value)
                {
                    _ACR_ACC_Id_CurrencyExtraInternalReverse = value;
                    OnPropertyChanged("ACR_ACC_Id_CurrencyExtraInternalReverse");
                }
            }
        }

        public int? ACR_ACC_Id_DiffInternalReverse
        {
            get { return _ACR_ACC_Id_DiffInternalReverse; }
            private set
            {
                if (_ACR_ACC_Id_DiffInternalReverse != value)
                {
                    _ACR_ACC_Id_DiffInternalReverse = value;
                    OnPropertyChanged("ACR_ACC_Id_DiffInternalReverse");
                }
            }
        }

        /// <summary>
        /// Start of the plain EU set, numbered 1 to 5. The four EU sets differ only in suffix, and
        /// a change to one usually means editing twenty properties and twenty lines in Load.
        /// </summary>
        public int? ACR_EU1_Id
        {
            get { return _ACR_EU1_Id; }
            private set
            {
                if (_ACR_EU1_Id != value)
                {
                    _ACR_EU1_Id = value;
                    OnPropertyChanged("ACR_EU1_Id");
                }
            }
        }

        public int? ACR_EU2_Id
        {
            get { return _ACR_EU2_Id; }
            private set
            {
                if (_ACR_EU2_Id != value)
                {
                    _ACR_EU2_Id = value;
                    OnPropertyChanged("ACR_EU2_Id");
                }
            }
        }

        public int? ACR_EU3_Id
        {
            get { return _ACR_EU3_Id; }
            private set
            {
                if (_ACR_EU3_Id != value)
                {
                    _ACR_EU3_Id = value;
                    OnPropertyChanged("ACR_EU3_Id");
                }
            }
        }

        public int? ACR_EU4_Id
        {
            get { return _ACR_EU4_Id; }
            private set
            {
                if (_ACR_EU4_Id != value)
                {
                    _ACR_EU4_Id = value;
                    OnPropertyChanged("ACR_EU4_Id");
                }
            }
        }

        public int? ACR_EU5_Id
        {
            get { return _ACR_EU5_Id; }
            private set
            {
                if (_ACR_EU5_Id != value)
                {
                    _ACR_EU5_Id = value;
                    OnPropertyChanged("ACR_EU5_Id");
                }
            }
        }

        /// <summary>
        /// Start of the EU Cost set. Its numbering matches the plain EU set one for one.
        /// </summary>
        public int? ACR_EU1_IdCost
        {
            get { return _ACR_EU1_IdCost; }
            private set
            {
                if (_ACR_EU1_IdCost != value)
                {
                    _ACR_EU1_IdCost = value;
                    OnPropertyChanged("ACR_EU1_IdCost");
                }
            }
        }

        public int? ACR_EU2_IdCost
        {
            get { return _ACR_EU2_IdCost; }
            private set
            {
                if (_ACR_EU2_IdCost != value)
                {
                    _ACR_EU2_IdCost = value;
                    OnPropertyChanged("ACR_EU2_IdCost");
                }
            }
        }

        public int? ACR_EU3_IdCost
        {
            get { return _ACR_EU3_IdCost; }
            private set
            {
                if (_ACR_EU3_IdCost != value)
                {
                    _ACR_EU3_IdCost = value;
                    OnPropertyChanged("ACR_EU3_IdCost");
                }
            }
        }

        public int? ACR_EU4_IdCost
        {
            get { return _ACR_EU4_IdCost; }
            private set
            {
                if (_ACR_EU4_IdCost != value)
                {
                    _ACR_EU4_IdCost = value;
                    OnPropertyChanged("ACR_EU4_IdCost");
                }
            }
        }

        public int? ACR_EU5_IdCost
        {
            get { return _ACR_EU5_IdCost; }
            private set
            {
                if (_ACR_EU5_IdCost != value)
                {
                    _ACR_EU5_IdCost = value;
                    OnPropertyChanged("ACR_EU5_IdCost");
                }
            }
        }

        /// <summary>
        /// Start of the EU Internal set, again numbered 1 to 5.
        /// </summary>
        public int? ACR_EU1_IdInternal
        {
            get { return _ACR_EU1_IdInternal; }
            private set
            {
                if (_ACR_EU1_IdInternal != value)
                {
                    _ACR_EU1_IdInternal = value;
                    OnPropertyChanged("ACR_EU1_IdInternal");
                }
            }
        }

        public int? ACR_EU2_IdInternal
        {
            get { return _ACR_EU2_IdInternal; }
            private set
            {
                if (_ACR_EU2_IdInternal != value)
                {
                    _ACR_EU2_IdInternal = value;
                    OnPropertyChanged("ACR_EU2_IdInternal");
                }
            }
        }

        public int? ACR_EU3_IdInternal
        {
            get { return _ACR_EU3_IdInternal; }
            private set
            {
                if (_ACR_EU3_IdInternal != value)
                {
                    _ACR_EU3_IdInternal = value;
                    OnPropertyChanged("ACR_EU3_IdInternal");
                }
            }
        }

        public int? ACR_EU4_IdInternal
        {
            get { return _ACR_EU4_IdInternal; }
            private set
            {
                if (_ACR_EU4_IdInternal != value)
                {
                    _ACR_EU4_IdInternal = value;
                    OnPropertyChanged("ACR_EU4_IdInternal");
                }
            }
        }

        public int? ACR_EU5_IdInternal
        {
            get { return _ACR_EU5_IdInternal; }
            private set
            {
                if (_ACR_EU5_IdInternal != value)
                {
                    _ACR_EU5_IdInternal = value;
                    OnPropertyChanged("ACR_EU5_IdInternal");
                }
            }
        }

        /// <summary>
        /// Start of the EU InternalReverse set, the last of the four EU groups.
        /// </summary>
        public int? ACR_EU1_IdInternalReverse
        {
            get { return _ACR_EU1_IdInternalReverse; }
            private set
            {
                if (_ACR_EU1_IdInternalReverse != value)
                {
                    _ACR_EU1_IdInternalReverse = value;
                    OnPropertyChanged("ACR_EU1_IdInternalReverse");
                }
            }
        }

        public int? ACR_EU2_IdInternalReverse
        {
            get { return _ACR_EU2_IdInternalReverse; }
            private set
            {
                if (_ACR_EU2_IdInternalReverse != value)
                {
                    _ACR_EU2_IdInternalReverse = value;
                    OnPropertyChanged("ACR_EU2_IdInternalReverse");
                }
            }
        }

        public int? ACR_EU3_IdInternalReverse
        {
            get { return _ACR_EU3_IdInternalReverse; }
            private set
            {
                if (_ACR_EU3_IdInternalReverse != value)
                {
                    _ACR_EU3_IdInternalReverse = value;
                    OnPropertyChanged("ACR_EU3_IdInternalReverse");
                }
            }
        }

        public int? ACR_EU4_IdInternalReverse
        {
            get { return _ACR_EU4_IdInternalReverse; }
            private set
            {
                if (_ACR_EU4_IdInternalReverse != value)
                {
                    _ACR_EU4_IdInternalReverse = value;
                    OnPropertyChanged("ACR_EU4_IdInternalReverse");
                }
            }
        }

        public int? ACR_EU5_IdInternalReverse
        {
            get { return _ACR_EU5_IdInternalReverse; }
            private set
            {
                if (_ACR_EU5_IdInternalReverse != value)
                {
                    _ACR_EU5_IdInternalReverse = value;
                    OnPropertyChanged("ACR_EU5_IdInternalReverse");
                }
            }
        }

        /// <summary>
        /// First of the standalone nullable ids, loaded in declaration order right after the EU
        /// sets.
        /// </summary>
        public int? ACR_PCC_Id
        {
            get { return _ACR_PCC_Id; }
            private set
            {
                if (_ACR_PCC_Id != value)
                {
                    _ACR_PCC_Id = value;
                    OnPropertyChanged("ACR_PCC_Id");
                }
            }
        }

        public int? ACR_PAT_Id
        {
            get { return _ACR_PAT_Id; }
            private set
            {
                if (_ACR_PAT_Id != value)
                {
                    _ACR_PAT_Id = value;
                    OnPropertyChanged("ACR_PAT_Id");
                }
            }
        }

        public int? ACR_PET_Id
        {
            get { return _ACR_PET_Id; }
            private set
            {
                if (_ACR_PET_Id != value)
                {
                    _ACR_PET_Id = value;
                    OnPropertyChanged("ACR_PET_Id");
                }
            }
        }

        public int? ACR_MAS_Id
        {
            get { return _ACR_MAS_Id; }
            private set
            {
                if (_ACR_MAS_Id != value)
                {
                    _ACR_MAS_Id = value;
                    OnPropertyChanged("ACR_MAS_Id");
                }
            }
        }

        /// <summary>
        /// A standalone nullable id whose setter, like the others, raises an event only when the
        /// stored int? changes.
        /// </summary>
        public int? ACR_CUS_Id
        {
            get { return _ACR_CUS_Id; }
            private set
            {
                if (_ACR_CUS_Id != value)
                {
                    _ACR_CUS_Id = value;
                    OnPropertyChanged("ACR_CUS_Id");
                }
            }
        }

        public int? ACR_PVT_Id
        {
            get { return _ACR_PVT_Id; }
            private set
            {
                if (_ACR_PVT_Id != value)
                {
                    _ACR_PVT_Id = value;
                    OnPropertyChanged("ACR_PVT_Id");
                }
            }
        }

        public int? ACR_PST_Id
        {
            get { return _ACR_PST_Id; }
            private set
            {
                if (_ACR_PST_Id != value)
                {
                    _ACR_PST_Id = value;
                    OnPropertyChanged("ACR_PST_Id");
                }
            }
        }

        /// <summary>
        /// The second non-nullable id. Load casts its column straight to int, so a row without a
        /// value here makes Load throw rather than store 0.
        /// </summary>
        public int ACR_OFF_Id_Resource
        {
            get { return _ACR_OFF_Id_Resource; }
            private set
            {
                // A plain int comparison; a reload with the same office id raises nothing.
                if (_ACR_OFF_Id_Resource != value)
                {
                    _ACR_OFF_Id_Resource = value;
                    OnPropertyChanged("ACR_OFF_Id_Resource");
                }
            }
        }

        /// <summary>
        /// The nullable ids from here to ACR_TRA_Id are assigned in Load immediately after
        /// ACR_OFF_Id_Resource, in this order.
        /// </summary>
        public int? ACR_EMP_Id
        {
            get { return _ACR_EMP_Id; }
            private set
            {
                if (_ACR_EMP_Id != value)
                {
                    _ACR_EMP_Id = value;
                    OnPropertyChanged("ACR_EMP_Id");
                }
            }
        }

        public int? ACR_VHC_Id
        {
            get { return _ACR_VHC_Id; }
            private set
            {
                if (_ACR_VHC_Id != value)
                {
                    _ACR_VHC_Id = value;
                    OnPropertyChanged("ACR_VHC_Id");
                }
            }
        }

        public int? ACR_SCO_Id
        {
            get { return _ACR_SCO_Id; }
            private set
            {
                if (_ACR_SCO_Id != value)
                {
                    _ACR_SCO_Id = value;
                    OnPropertyChanged("ACR_SCO_Id");
                }
            }
        }

        public int? ACR_CON_Id
        {
            get { return _ACR_CON_Id; }
            private set
            {
                if (_ACR_CON_Id != value)
                {
                    _ACR_CON_Id = value;
                    OnPropertyChanged("ACR_CON_Id");
                }
            }
        }

        public int? ACR_PLI_Id
        {
            get { return _ACR_PLI_Id; }
            private set
            {
                if (_ACR_PLI_Id != value)
                {
                    _ACR_PLI_Id = value;
                    OnPropertyChanged("ACR_PLI_Id");
                }
            }
        }

        public int? ACR_INI_Id
        {
            get { return _ACR_INI_Id; }
            private set
            {
                if (_ACR_INI_Id != value)
                {
                    _ACR_INI_Id = value;
                    OnPropertyChanged("ACR_INI_Id");
                }
            }
        }

        public int? ACR_BAT_Id
        {
            get { return _ACR_BAT_Id; }
            private set
            {
                if (_ACR_BAT_Id != value)
                {
                    _ACR_BAT_Id = value;
                    OnPropertyChanged("ACR_BAT_Id");
                }
            }
        }

        public int? ACR_CPR_Id
        {
            get { return _ACR_CPR_Id; }
            private set
            {
                if (_ACR_CPR_Id != value)
                {
                    _ACR_CPR_Id = value;
                    OnPropertyChanged("ACR_CPR_Id");
                }
            }
        }

        public int? ACR_APR_Id
        {
            get { return _ACR_APR_Id; }
            private set
            {
                if (_ACR_APR_Id != value)
                {
                    _ACR_APR_Id = value;
                    OnPropertyChanged("ACR_APR_Id");
                }
            }
        }

        public int? ACR_REG_Id
        {
            get { return _ACR_REG_Id; }
            private set
            {
                if (_ACR_REG_Id != value)
                {
                    _ACR_REG_Id = value;
                    OnPropertyChanged("ACR_REG_Id");
                }
            }
        }

        public int? ACR_ROU_Id
        {
            get { return _ACR_ROU_Id; }
            private set
            {
                if (_ACR_ROU_Id != value)
                {
                    _ACR_ROU_Id = value;
                    OnPropertyChanged("ACR_ROU_Id");
                }
            }
        }

        public int? ACR_STY_Id
        {
            get { return _ACR_STY_Id; }
            private set
            {
                if (_ACR_STY_Id != value)
                {
                    _ACR_STY_Id = value;
                    OnPropertyChanged("ACR_STY_Id");
                }
            }
        }

        /// <summary>
        /// Last cached column. After it, Load sets only ACR_Order, ACR_Name and ACR_Active.
        /// </summary>
        public int? ACR_TRA_Id
        {
            get { return _ACR_TRA_Id; }
            private set
            {
                if (_ACR_TRA_Id != value)
                {
                    _ACR_TRA_Id = value;
                    OnPropertyChanged("ACR_TRA_Id");
                }
            }
        }

        #endregion cache fields

        /// <summary>
        /// Applies one row column by column in a fixed order, each assignment going through its
        /// setter, so change events fire one at a time. A handler that reads the object mid-load
        /// sees earlier columns updated and later ones not yet. The row must contain every column
        /// named here, because DataRow's indexer throws ArgumentException for an unknown name. Any
        /// exception stops Load with the earlier columns already assigned.
        /// </summary>
        public override void Load(DataRow dr)
        {
			// OFF_Id is assigned straight to the base member rather than through an ACR_ wrapper,
			// so no ACR_ notification goes with it.
			OFF_Id = (int)dr["OFF_Id"];
			// An (int) unbox needs the column to hold exactly an int. DBNull, or a value of
			// another numeric type such as long, throws InvalidCastException.
			ACR_Id = (int)dr["ACR_Id"];
			ACR_ART_Id = (int)dr["ACR_ART_Id"];
			// From here each nullable column is converted by Util.CheckForNullableInteger, and its
			// int? result is stored as is, null included.
			ACR_PAE_Id = Util.CheckForNullableInteger(dr["ACR_PAE_Id"]);
			ACR_ASC_Id = Util.CheckForNullableInteger(dr["ACR_ASC_Id"]);
            ACR_PAG_Id_Delivery = Util.CheckForNullableInteger(dr["ACR_PAG_Id_Delivery"]);
            ACR_PAG_Id_FuelExtra = Util.CheckForNullableInteger(dr["ACR_PAG_Id_FuelExtra"]);
            ACR_PAG_Id_CurrencyExtra = Util.CheckForNullableInteger(dr["ACR_PAG_Id_CurrencyExtra"]);
            ACR_PAG_Id_Diff = Util.CheckForNullableInteger(dr["ACR_PAG_Id_Diff"]);
            ACR_ACC_Id_DirectExpense = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DirectExpense"]);
            ACR_PAG_Id_DeliveryCost = Util.CheckForNullableInteger(dr["ACR_PAG_Id_DeliveryCost"]);
            ACR_PAG_Id_FuelExtraCost = Util.CheckForNullableInteger(dr["ACR_PAG_Id_FuelExtraCost"]);
            ACR_PAG_Id_CurrencyExtraCost = Util.CheckForNullableInteger(dr["ACR_PAG_Id_CurrencyExtraCost"]);
            ACR_ACC_Id_DeliveryInternal = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DeliveryInternal"]);
            ACR_ACC_Id_FuelExtraInternal = Util.CheckForNullableInteger(dr["ACR_ACC_Id_FuelExtraInternal"]);
            ACR_ACC_Id_CurrencyExtraInternal = Util.CheckForNullableInteger(dr["ACR_ACC_Id_CurrencyExtraInternal"]);
            ACR_ACC_Id_DiffInternal = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DiffInternal"]);
            ACR_ACC_Id_DeliveryInternalReverse = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DeliveryInternalReverse"]);
            ACR_ACC_Id_FuelExtraInternalReverse = Util.CheckForNullableInteger(dr["ACR_ACC_Id_FuelExtraInternalReverse"]);
            ACR_ACC_Id_CurrencyExtraInternalReverse = Util.CheckForNullableInteger(dr["ACR_ACC_Id_CurrencyExtraInternalReverse"]);
            ACR_ACC_Id_DiffInternalReverse = Util.CheckForNullableInteger(dr["ACR_ACC_Id_DiffInternalReverse"]);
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
            ACR_PCC_Id = Util.CheckForNullableInteger(dr["ACR_PCC_Id"]);
			ACR_PAT_Id = Util.CheckForNullableInteger(dr["ACR_PAT_Id"]);
			ACR_PET_Id = Util.CheckForNullableInteger(dr["ACR_PET_Id"]);
	        ACR_MAS_Id = Util.CheckForNullableInteger(dr["ACR_MAS_Id"]);
			ACR_CUS_Id = Util.CheckForNullableInteger(dr["ACR_CUS_Id"]);
			ACR_PVT_Id = Util.CheckForNullableInteger(dr["ACR_PVT_Id"]);
			ACR_PST_Id = Util.CheckForNullableInteger(dr["ACR_PST_Id"]);
			// Cast directly, unlike its neighbours, because the field behind it is a plain int.
			// The column must hold a boxed int.
			ACR_OFF_Id_Resource = (int) dr["ACR_OFF_Id_Resource"];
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
			ACR_STY_Id = Util.CheckForNullableInteger(dr["ACR_STY_Id"]);
			ACR_TRA_Id = Util.CheckForNullableInteger(dr["ACR_TRA_Id"]);
			// Order, Name and Active are applied last, after all the ids; their wrappers write to
			// the base members.
			ACR_Order = (int) dr["ACR_Order"];
            // A (string) cast of DBNull throws InvalidCastException, so a successfully loaded rule
            // always has a non-null name. ToString depends on this when it reads ACR_Name.Length.
            ACR_Name = (string)dr["ACR_Name"];
            // The (bool) unbox needs a real boolean in the column; DBNull or an integer flag
            // throws InvalidCastException.
            ACR_Active = (bool)dr["ACR_Active"];
        }

        /// <summary>
        /// Asks the data source for every rule of the office. A null list stands for "no id
        /// filter".
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // GetSingle makes the same call and differs only in this second argument.
            return cacheDataSource.GetAccountingRules(OFF_Id, null);
        }

        /// <summary>
        /// Uses the same GetAccountingRules call as GetAll for the same office. Instead of null, it
        /// passes the list that Util.GetIdListFromId builds from the one id.
        /// </summary>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // The office id still goes along with the id list, so both arguments reach the data
            // source.
            return cacheDataSource.GetAccountingRules(OFF_Id, Util.GetIdListFromId(id));
        }

        /// <summary>
        /// Builds a one-line label from the name, the ART id and the PAE id, each followed by a
        /// space. For example, name "Transport", ACR_ART_Id 3 and ACR_PAE_Id null give "Transport
        /// ART:3 PAE:0 ". With an empty name the label starts directly at "ART:".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Reading Length requires ACR_Name to be non-null, which Load's string cast secures
            // for any loaded rule.
            if (ACR_Name.Length > 0)
            {
                sb.AppendFormat("{0} ", ACR_Name);
            }

            // ACR_ART_Id is a plain int, so it prints as-is; an unloaded object would show 0.
            sb.AppendFormat("ART:{0} ", ACR_ART_Id);
            // GetValueOrDefault prints 0 for null, so a missing PAE id and an id of 0 look the
            // same in this label.
            sb.AppendFormat("PAE:{0} ", ACR_PAE_Id.GetValueOrDefault());

            // The trailing space after the last entry stays in the returned string.
            return sb.ToString();
        }
    }
}
