/*
 * Wraps one cached tariff model so it can be bound and displayed. GetData fetches raw results from
 * the server-side cache, filtered by office, parent ids and ids, and Load copies one model into
 * the typed properties. Each private setter raises OnPropertyChanged only when the value really
 * changes. The navigation properties use the injected cache on every read to walk tariff to tariff
 * collection to service list, so OFF_Id and TAR_TCO_Id must be loaded before they give a result.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Text;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class Tariff : CacheItem<Cyritia.Main.Model.Cache.Tariff>
{
	#region Members
	# region Properties
	public int TAR_Id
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

	public int TAR_TCO_Id
	{
		get
		{
			return ParentId;
		}
		private set
		{
			if (ParentId != value)
			{
				ParentId = value;
				OnPropertyChanged();
			}
		}
	}

	public int TAR_Order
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

	public string TAR_Code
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

	public string TAR_Name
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

	public string TAR_Descr
	{
		get
		{
			return _model.TAR_Descr;
		}
		private set
		{
			if (_model.TAR_Descr != value)
			{
				_model.TAR_Descr = value;
				OnPropertyChanged();
			}
		}
	}

	public bool TAR_Active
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

	public TariffCollection? TariffCollection
	{
		get
		{
			// Not stored: every read repeats the lookup, using the parent id of this tariff as the
			// collection id.
			return _cache.TariffCollections.GetSingle(OFF_Id, TAR_TCO_Id, true);
		}
	}

	public ServiceList? ServiceList
	{
		get
		{
			// When no collection is found, id 0 is passed on, so the service list lookup still
			// runs.
			return _cache.ServiceLists.GetSingle(OFF_Id, TariffCollection?.TCO_SEL_Id ?? 0, true);
		}
	}

	public int SEL_Order
	{
		get
		{
			// Falls back to 0 when the chain to a service list breaks, so sorting by this value
			// never meets a null.
			return ServiceList?.SEL_Order ?? 0;
		}
	}

	public string SEL_Code_TAR_Name
	{
		get
		{
			// Builds the display text with the service list code in front; for code "EX" and name
			// "Standard" the result is "(EX) Standard". Without a service list the bare tariff
			// name comes back. Each ServiceList access repeats both cache lookups.
			if (ServiceList != null)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append('(');
				stringBuilder.Append(ServiceList.Code);
				stringBuilder.Append(')');
				stringBuilder.Append(' ');
				stringBuilder.Append(TAR_Name);

				return stringBuilder.ToString();
			}

			return TAR_Name;
		}
	}
	#endregion Properties
	#endregion Members

	public Tariff(ICache cache)
	{
		_cache = cache;
	}

	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
	{
		return cacheDataSource.GetTariffs(OFF_Id, parentIds, ids);
	}

	public override void Load(Cyritia.Main.Model.Cache.Tariff model)
	{
		// OFF_Id comes first because the lookups in TariffCollection and ServiceList depend on it.
		OFF_Id = model.OFF_Id;
		TAR_Id = model.Id;
		TAR_TCO_Id = model.ParentId;
		TAR_Order = model.Order;
		TAR_Code = model.Code;
		TAR_Name = model.Name;
		// TAR_Descr lives on _model, not in a base field, so its setter compares against and
		// writes into whatever _model the base class holds.
		TAR_Descr = model.TAR_Descr;
		TAR_Active = model.IsActive;
	}

	protected readonly ICache _cache;
}
