/*
 * A cache entry for a price accounting group, built on the DataSet-based SelectableItem base
 * rather than on a typed model. Load reads named columns from a DataRow. The description has its
 * own backing field because the base class has no member for it. PriceAccountingAccounts queries
 * the injected cache for this group's accounts on every read.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using System.Collections.Generic;
using Cyritia.Main.Server.Interfaces;
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceAccountingGroup : SelectableItem
{
    protected readonly ICache _cache;
	/// <summary>
	/// The only value not held by the base class; it is set only through PAG_Descr during Load.
	/// </summary>
	private string _PAG_Descr;
	public int PAG_Id
	{
		get { return Id; }
		private set
		{
			if (Id != value)
			{
				Id = value;
				OnPropertyChanged();
			}
		}
	}
	public int PAG_Order
	{
		get { return Order; }
		private set
		{
			if (Order != value)
			{
				Order = value;
				OnPropertyChanged();
			}
		}
	}
	public string PAG_Name
	{
		get { return Name; }
		private set
		{
			if (Name != value)
			{
				Name = value;
				OnPropertyChanged();
			}
		}
	}
	public string PAG_Descr
	{
		get { return _PAG_Descr; }
		private set
		{
			if (_PAG_Descr != value)
			{
				_PAG_Descr = value;
				OnPropertyChanged();
			}
		}
	}
	public bool PAG_Active
	{
		get { return Active; }
		private set
		{
			if (Active != value)
			{
				Active = value;
				OnPropertyChanged();
			}
		}
	}

	/// <summary>
	/// GetAll and GetSingle call the same query; GetAll passes id 0 where GetSingle passes a real
	/// id.
	/// </summary>
	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id) => cacheDataSource.GetPriceAccountingGroups(OFF_Id, 0);

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id) => cacheDataSource.GetPriceAccountingGroups(OFF_Id, id);

    /// <summary>
    /// Uses direct casts, so a DBNull in any of these columns, such as an empty PAG_Descr, throws
    /// InvalidCastException. A missing column throws from the indexer.
    /// </summary>
    public override void Load(DataRow dr)
	{
		PAG_Id = (int)dr["PAG_Id"];
		PAG_Order = (int)dr["PAG_Order"];
		PAG_Name = (string)dr["PAG_Name"];
		PAG_Descr = (string)dr["PAG_Descr"];
		PAG_Active = (bool)dr["PAG_Active"];
	}

    /// <summary>
    /// Each read calls the cache with OFF_Id and PAG_Id, and the cache must have been supplied
    /// through the constructor.
    /// </summary>
    public List<PriceAccountingAccount> PriceAccountingAccounts => _cache.PriceAccountingAccounts.GetAll(OFF_Id, PAG_Id);

	public PriceAccountingGroup(ICache cache)
	{
        _cache = cache;
	}
}
