/*
 * Wraps one cached tax rate model. Identity, order, name, code and active flag go to base-class
 * members. The account ids, description, rate and EU flag read and write straight through to
 * _model. GetData asks the server-side cache for tax rates by office and ids. Load copies a model
 * field by field, so each setter can raise its own change notification.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class TaxRate : CacheItem<Cyritia.Main.Model.Cache.TaxRate>
{
	#region Members
	#region Properties - Database driven
	public int TAX_Id
	{
		get
		{
			return Id;
		}
		private set
		{
			if (Id != value)
			{
				Id = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// The six account-id properties below all follow one pattern: the value is stored only on
	/// _model, and OnPropertyChanged fires when it differs from what _model holds.
	/// </summary>
	public int TAX_ACC_Id_Tax_Sales
	{
		get
		{
			return _model.TAX_ACC_Id_Tax_Sales;
		}
		private set
		{
			if (_model.TAX_ACC_Id_Tax_Sales != value)
			{
				_model.TAX_ACC_Id_Tax_Sales = value;
				OnPropertyChanged();
			}
		}

	}

	public int TAX_ACC_Id_Tax_Cost
	{
		get
		{
			return _model.TAX_ACC_Id_Tax_Cost;
		}
		private set
		{
			if (_model.TAX_ACC_Id_Tax_Cost != value)
			{
				_model.TAX_ACC_Id_Tax_Cost = value;
				OnPropertyChanged();
			}
		}
	}

	public int TAX_ACC_Id_Sales
	{
		get
		{
			return _model.TAX_ACC_Id_Sales;
		}
		private set
		{
			if (_model.TAX_ACC_Id_Sales != value)
			{
				_model.TAX_ACC_Id_Sales = value;
				OnPropertyChanged();
			}
		}
	}

	public int TAX_ACC_Id_Diff
	{
		get
		{
			return _model.TAX_ACC_Id_Diff;
		}
		private set
		{
			if (_model.TAX_ACC_Id_Diff != value)
			{
				_model.TAX_ACC_Id_Diff = value;
				OnPropertyChanged();
			}
		}
	}

	public int TAX_ACC_Id_Cost
	{
		get
		{
			return _model.TAX_ACC_Id_Cost;
		}
		private set
		{
			if (_model.TAX_ACC_Id_Cost != value)
			{
				_model.TAX_ACC_Id_Cost = value;
				OnPropertyChanged();
			}
		}
	}

	public int TAX_ACC_Id_Commission
	{
		get
		{
			return _model.TAX_ACC_Id_Commission;
		}
		private set
		{
			if (_model.TAX_ACC_Id_Commission != value)
			{
				_model.TAX_ACC_Id_Commission = value;
				OnPropertyChanged();
			}
		}
	}

	public int TAX_Order
	{
		get
		{
			return Order;
		}
		private set
		{
			if (Order != value)
			{
				Order = value;
				OnPropertyChanged();
			}
		}
	}

	public string TAX_Name
	{
		get
		{
			return Name;
		}
		private set
		{
			if (Name != value)
			{
				Name = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TAX_Code
	{
		get
		{
			return Code;
		}
		private set
		{
			if (Code != value)
			{
				Code = value;
				OnPropertyChanged();
			}
		}
	}

	public string? TAX_Descr
	{
		get
		{
			return _model.TAX_Descr;
		}
		private set
		{
			if (_model.TAX_Descr != value)
			{
				_model.TAX_Descr = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// The public name uses TaxRate while the model member is TAX_Taxrate; both refer to the same
	/// decimal.
	/// </summary>
	public decimal TAX_TaxRate
	{
		get
		{
			return _model.TAX_Taxrate;
		}
		private set
		{
			if (_model.TAX_Taxrate != value)
			{
				_model.TAX_Taxrate = value;
				OnPropertyChanged();
			}
		}
	}

	public bool TAX_EU
	{
		get
		{
			return _model.TAX_EU;
		}
		private set
		{
			if (_model.TAX_EU != value)
			{
				_model.TAX_EU = value;
				OnPropertyChanged();
			}
		}
	}

	public bool TAX_Active
	{
		get
		{
			return Active;
		}
		private set
		{
			if (Active != value)
			{
				Active = value;
				OnPropertyChanged();
			}
		}
	}
	#endregion Properties - Database driven

	#endregion Members

	/// <summary>
	/// parentIds is accepted for the override but not forwarded; only office and ids filter the
	/// result.
	/// </summary>
	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
	{
		return cacheDataSource.GetTaxRates(OFF_Id, ids);
	}

	/// <summary>
	/// The _model-backed setters compare against the current _model. If the model passed in is the
	/// same instance, those fields see no change and raise no notification.
	/// </summary>
	public override void Load(Cyritia.Main.Model.Cache.TaxRate model)
	{
		TAX_Id = model.Id;
		TAX_ACC_Id_Tax_Sales = model.TAX_ACC_Id_Tax_Sales;
		TAX_ACC_Id_Tax_Cost = model.TAX_ACC_Id_Tax_Cost;
		TAX_ACC_Id_Sales = model.TAX_ACC_Id_Sales;
		TAX_ACC_Id_Diff = model.TAX_ACC_Id_Diff;
		TAX_ACC_Id_Cost = model.TAX_ACC_Id_Cost;
		TAX_ACC_Id_Commission = model.TAX_ACC_Id_Commission;
		TAX_Order = model.Order;
		TAX_Name = model.Name;
		TAX_Code = model.Code;
		TAX_Descr = model.TAX_Descr;
		TAX_TaxRate = model.TAX_Taxrate;
		TAX_EU = model.TAX_EU;
		TAX_Active = model.IsActive;
		// Default is a base member with no TAX_ wrapper here, so it is assigned directly from
		// IsDefault.
		Default = model.IsDefault;
	}
}
