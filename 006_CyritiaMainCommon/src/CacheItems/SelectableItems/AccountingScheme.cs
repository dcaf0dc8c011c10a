/*
 * Holds one accounting scheme row from the DataSet-based cache. Id, Order, Name and Active live in
 * the inherited SelectableItem, while the account references, the optional fee references and the
 * description sit in private fields here. Load is the only writer, since every setter is private.
 * Each setter compares against the current value and raises PropertyChanged under its ASC_ name
 * only when the value differs. GetAll and GetSingle fetch the scheme rows for one office that Load
 * then consumes.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class AccountingScheme : SelectableItem
	{
		int _ASC_ACC_Id_DirectExpense;
		int _ASC_ACC_Id_RoundAmount;
		/// <summary>
		/// The three fee references are nullable, so a scheme may have none of them. They are read
		/// through Util.CheckForNullableInteger instead of being cast directly.
		/// </summary>
		int? _ASC_PAG_Id_AdminFee;
		int? _ASC_PAG_Id_ReminderFee;
		int? _ASC_PAG_Id_LatePaymentInterest;
		string _ASC_Descr;

		public int ASC_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("ASC_Id");
				}
			}
		}

		public int ASC_ACC_Id_DirectExpense
		{
			get { return _ASC_ACC_Id_DirectExpense; }
			private set
			{
				if (_ASC_ACC_Id_DirectExpense != value)
				{
					_ASC_ACC_Id_DirectExpense = value;
					OnPropertyChanged("ASC_ACC_Id_DirectExpense");
				}
			}
		}

		public int ASC_ACC_Id_RoundAmount
		{
			get { return _ASC_ACC_Id_RoundAmount; }
			private set
			{
				if (_ASC_ACC_Id_RoundAmount != value)
				{
					_ASC_ACC_Id_RoundAmount = value;
					OnPropertyChanged("ASC_ACC_Id_RoundAmount");
				}
			}
		}

		public int? ASC_PAG_Id_AdminFee
		{
			get { return _ASC_PAG_Id_AdminFee; }
			private set
			{
				// Comparison of int? is lifted: null against null counts as equal, and null
				// against a number counts as different. Clearing a set fee therefore fires exactly
				// one notification.
				if (_ASC_PAG_Id_AdminFee != value)
				{
					_ASC_PAG_Id_AdminFee = value;
					OnPropertyChanged("ASC_PAG_Id_AdminFee");
				}
			}
		}

		public int? ASC_PAG_Id_ReminderFee
		{
			get { return _ASC_PAG_Id_ReminderFee; }
			private set
			{
				if (_ASC_PAG_Id_ReminderFee != value)
				{
					_ASC_PAG_Id_ReminderFee = value;
					OnPropertyChanged("ASC_PAG_Id_ReminderFee");
				}
			}
		}

		public int? ASC_PAG_Id_LatePaymentInterest
		{
			get { return _ASC_PAG_Id_LatePaymentInterest; }
			private set
			{
				if (_ASC_PAG_Id_LatePaymentInterest != value)
				{
					_ASC_PAG_Id_LatePaymentInterest = value;
					OnPropertyChanged("ASC_PAG_Id_LatePaymentInterest");
				}
			}
		}

		public int ASC_Order
		{
			get { return Order; }
			private set
			{
				if (Order != value)
				{
					Order = value;
					OnPropertyChanged("ASC_Order");
				}
			}
		}

		public string ASC_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("ASC_Name");
				}
			}
		}

		public string ASC_Descr
		{
			get { return _ASC_Descr; }
			private set
			{
				if (_ASC_Descr != value)
				{
					_ASC_Descr = value;
					OnPropertyChanged("ASC_Descr");
				}
			}
		}

		public bool ASC_Active
		{
			get { return Active; }
			private set
			{
				if (Active != value)
				{
					Active = value;
					OnPropertyChanged("ASC_Active");
				}
			}
		}

		public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			return cacheDataSource.GetAccountingSchemes(OFF_Id, null);
		}

		public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			// Util.GetIdListFromId wraps the single id in a list, while GetAll passes null for
			// that list.
			return cacheDataSource.GetAccountingSchemes(OFF_Id, Util.GetIdListFromId(id));
		}

		public override void Load(DataRow dr)
		{
			// Each direct cast needs the column to hold a value of exactly that type. A DBNull in
			// ASC_Id, ASC_Name or ASC_Descr, for example, throws InvalidCastException.
			ASC_Id = (int)dr["ASC_Id"];
			ASC_ACC_Id_DirectExpense = (int)dr["ASC_ACC_Id_DirectExpense"];
			ASC_ACC_Id_RoundAmount = (int)dr["ASC_ACC_Id_RoundAmount"];
			ASC_PAG_Id_AdminFee = Util.CheckForNullableInteger(dr["ASC_PAG_Id_AdminFee"]);
			ASC_PAG_Id_ReminderFee = Util.CheckForNullableInteger(dr["ASC_PAG_Id_ReminderFee"]);
			ASC_PAG_Id_LatePaymentInterest = Util.CheckForNullableInteger(dr["ASC_PAG_Id_LatePaymentInterest"]);
			ASC_Order = (int)dr["ASC_Order"];
			ASC_Name = (string)dr["ASC_Name"];
			ASC_Descr = (string)dr["ASC_Descr"];
			ASC_Active = (bool)dr["ASC_Active"];
			// IsDefault is written straight into the inherited Default, with no ASC_ property
			// around it. Any notification for it therefore depends on the base class.
			Default = (bool)dr["IsDefault"];
		}
	}
}
