/*
 * Holds one tariff collection row for selection lists and links it to its service list. Unlike
 * Tariff, it is filled from a DataSet: GetAll and GetSingle differ only in the id passed to
 * GetTariffCollections, 0 for GetAll. Load reads each column by the nameof of the matching
 * property, so renaming a property also changes the column it reads. ServiceList and the display
 * name are computed on each read through the injected cache.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;
using System.Text;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class TariffCollection : SelectableItem
{
	#region Members
	#region Properties - Database driven
	public int TCO_Id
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

	public int TCO_SEL_Id
	{
		get
		{
			return _TCO_SEL_Id;
		}
		private set
		{
			if (_TCO_SEL_Id != value)
			{
				_TCO_SEL_Id = value;
				OnPropertyChanged();
			}
		}
	}

	public int TCO_Order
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

	public string TCO_Name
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

	public string TCO_Descr
	{
		get
		{
			return _TCO_Descr;
		}
		private set
		{
			if (_TCO_Descr != value)
			{
				_TCO_Descr = value;
				OnPropertyChanged();
			}
		}
	}

	public bool TCO_Active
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

	#region Properties - Calculated
	public ServiceList? ServiceList
	{
		get
		{
			// Looked up fresh on each read by office and TCO_SEL_Id; nothing is cached on this
			// object.
			return _cache.ServiceLists.GetSingle(OFF_Id, TCO_SEL_Id, true);
		}
	}

	public string? SEL_Code_TCO_Name
	{
		get
		{
			// For code "EX" and name "Zone A" this gives "(EX) Zone A"; without a service list it
			// returns TCO_Name alone.
			if (ServiceList != null)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append('(');
				stringBuilder.Append(ServiceList.Code);
				stringBuilder.Append(')');
				stringBuilder.Append(' ');
				stringBuilder.Append(TCO_Name);

				return stringBuilder.ToString();
			}

			return TCO_Name;
		}
	}
	#endregion Properties - Calculated
	#endregion Members

	public TariffCollection(ICache cache)
	{
		_cache = cache;
	}

	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
	{
		return cacheDataSource.GetTariffCollections(OFF_Id, 0);
	}

	public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
	{
		return cacheDataSource.GetTariffCollections(OFF_Id, id);
	}

	/// <summary>
	/// Every column is cast directly, so a DBNull in any of them, including TCO_Descr despite its
	/// nullable backing field, throws InvalidCastException.
	/// </summary>
	public override void Load(DataRow dr)
	{
		OFF_Id = (int)dr[nameof(OFF_Id)];
		TCO_Id = (int)dr[nameof(TCO_Id)];
		TCO_SEL_Id = (int)dr[nameof(TCO_SEL_Id)];
		TCO_Order = (int)dr[nameof(TCO_Order)];
		TCO_Name = (string)dr[nameof(TCO_Name)];
		TCO_Descr = (string)dr[nameof(TCO_Descr)];
		TCO_Active = (bool)dr[nameof(TCO_Active)];
	}

	protected readonly ICache _cache;
	#region Backing fields
	/// <summary>
	/// These two values have no base-class counterpart, so they keep their own backing fields.
	/// </summary>
	private int _TCO_SEL_Id;
	private string? _TCO_Descr;
	#endregion Backing fields
}
