/*
 * Represents one accounts receivable group in the model-based cache: a set of default ledger
 * account references plus order, name, description and active flag. Id, Order, Name and Active are
 * inherited, while the account ids and description read and write the wrapped model object
 * directly. GetData fetches the groups for an office, and Load copies a model into the properties,
 * raising PropertyChanged for each changed value. GetACC_Id_Receivable combines this group's
 * default with per-type entries from the cache passed to the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class AccountsReceivableGroup : CacheItem<Model.Cache.AccountsReceivableGroup>
	{
		/// <summary>
		/// Set once in the constructor and used only by GetACC_Id_Receivable to reach the
		/// AccountsReceivable collection.
		/// </summary>
		protected readonly ICache _cache;
		public int ARG_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("ARG_Id");
				}
			}
		}

		public int ARG_ACC_Id_Receivable
		{
			get { return _model.ARG_ACC_Id_Receivable; }
			private set
			{
				// These setters write into the inherited _model, so that object must already exist
				// before Load runs.
				if (_model.ARG_ACC_Id_Receivable != value)
				{
					_model.ARG_ACC_Id_Receivable = value;
					OnPropertyChanged("ARG_ACC_Id_Receivable");
				}
			}
		}

		public int ARG_ACC_Id_Advance
		{
			get { return _model.ARG_ACC_Id_Advance; }
			private set
			{
				if (_model.ARG_ACC_Id_Advance != value)
				{
					_model.ARG_ACC_Id_Advance = value;
					OnPropertyChanged("ARG_ACC_Id_Advance");
				}
			}
		}

		public int ARG_ACC_Id_Depreciation
		{
			get { return _model.ARG_ACC_Id_Depreciation; }
			private set
			{
				if (_model.ARG_ACC_Id_Depreciation != value)
				{
					_model.ARG_ACC_Id_Depreciation = value;
					OnPropertyChanged("ARG_ACC_Id_Depreciation");
				}
			}
		}

		public int ARG_ACC_Id_Payable
		{
			get { return _model.ARG_ACC_Id_Payable; }
			private set
			{
				if (_model.ARG_ACC_Id_Payable != value)
				{
					_model.ARG_ACC_Id_Payable = value;
					OnPropertyChanged("ARG_ACC_Id_Payable");
				}
			}
		}

		public int ARG_ACC_Id_BankFees
		{
			get { return _model.ARG_ACC_Id_BankFees; }
			private set
			{
				if (_model.ARG_ACC_Id_BankFees != value)
				{
					_model.ARG_ACC_Id_BankFees = value;
					OnPropertyChanged("ARG_ACC_Id_BankFees");
				}
			}
		}

		public int ARG_ACC_Id_ExchangeLoss
		{
			get { return _model.ARG_ACC_Id_ExchangeLoss; }
			private set
			{
				if (_model.ARG_ACC_Id_ExchangeLoss != value)
				{
					_model.ARG_ACC_Id_ExchangeLoss = value;
					OnPropertyChanged("ARG_ACC_Id_ExchangeLoss");
				}
			}
		}

		public int ARG_Order
		{
			get { return Order; }
			private set
			{
				if (Order != value)
				{
					Order = value;
					OnPropertyChanged("ARG_Order");
				}
			}
		}

		public string ARG_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("ARG_Name");
				}
			}
		}

		public string ARG_Descr
		{
			get { return _model.ARG_Descr; }
			private set
			{
				if (_model.ARG_Descr != value)
				{
					_model.ARG_Descr = value;
					OnPropertyChanged("ARG_Descr");
				}
			}
		}

		public bool ARG_Active
		{
			get { return Active; }
			private set
			{
				if (Active != value)
				{
					Active = value;
					OnPropertyChanged("ARG_Active");
				}
			}
		}

		public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
		{
			// parentIds is ignored; only the office and the optional id list reach the cache
			// source.
			return cacheDataSource.GetAccountsReceivableGroups(OFF_Id, ids);
		}

		public override void Load(Model.Cache.AccountsReceivableGroup model)
		{
			// Id, Order, Name and IsActive come from the model's general fields, and the rest from
			// its ARG_ fields.
			ARG_Id = model.Id;
			ARG_ACC_Id_Receivable = model.ARG_ACC_Id_Receivable;
			ARG_ACC_Id_Advance = model.ARG_ACC_Id_Advance;
			ARG_ACC_Id_Depreciation = model.ARG_ACC_Id_Depreciation;
			ARG_ACC_Id_Payable = model.ARG_ACC_Id_Payable;
			ARG_ACC_Id_BankFees = model.ARG_ACC_Id_BankFees;
			ARG_ACC_Id_ExchangeLoss = model.ARG_ACC_Id_ExchangeLoss;
			ARG_Order = model.Order;
			ARG_Name = model.Name;
			ARG_Descr = model.ARG_Descr;
			ARG_Active = model.IsActive;
		}

		/// <summary>
		/// Lists this group's entries for the office and takes the first one whose ARE_IPT_Id
		/// equals IPT_Id, returning its receivable account. If none matches, it returns the group's
		/// own ARG_ACC_Id_Receivable. Example: an entry for IPT_Id 3 points at account 1200 and the
		/// group default is 1100; asking for 3 gives 1200, and asking for 4 gives 1100.
		/// </summary>
		public int GetACC_Id_Receivable(int OFF_Id,int IPT_Id)
		{
			var agrItem = _cache.AccountsReceivable.GetAll(OFF_Id, ARG_Id).FirstOrDefault(a => a.ARE_IPT_Id == IPT_Id);
			return agrItem?.ARE_ACC_Id_Receivable ?? ARG_ACC_Id_Receivable;
		}

		public AccountsReceivableGroup(ICache cache) : base()
		{
			_cache = cache;
		}
	}
}
