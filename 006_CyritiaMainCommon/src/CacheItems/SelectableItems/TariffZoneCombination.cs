/*
 * Holds one row that ties a tariff id to a from id and a to id. The rows come from
 * GetTariffZoneCombinations, with id 0 from GetAll or a given id from GetSingle. The class takes
 * no cache in its constructor, so it offers no navigation to the tariff or the two ends. It only
 * holds the ids.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class TariffZoneCombination : SelectableItem
{
	#region Members
	#region Properties - Database driven
	public int TZC_Id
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
	/// Kept in a private backing field, as the base class has no slot for it; setters raise
	/// OnPropertyChanged only on change.
	/// </summary>
	public int TZC_PZO_Id_From
	{
		get
		{
			return _TZC_PZO_Id_From;
		}
		private set
		{
			if (_TZC_PZO_Id_From != value)
			{
				_TZC_PZO_Id_From = value;
				OnPropertyChanged();
			}
		}
	}

	public int TZC_PZO_Id_To
	{
		get
		{
			return _TZC_PZO_Id_To;
		}
		private set
		{
			if (_TZC_PZO_Id_To != value)
			{
				_TZC_PZO_Id_To = value;
				OnPropertyChanged();
			}
		}
	}

	public int TZC_TAR_Id
	{
		get
		{
			return _TZC_TAR_Id;
		}
		private set
		{
			if (_TZC_TAR_Id != value)
			{
				_TZC_TAR_Id = value;
				OnPropertyChanged();
			}
		}
	}
	#endregion Properties - Database driven

	#region Backing fields
	private int _TZC_PZO_Id_From;
	private int _TZC_PZO_Id_To;
	private int _TZC_TAR_Id;
	#endregion Backing fields
	#endregion Members

	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
	{
		return cacheDataSource.GetTariffZoneCombinations(OFF_Id, 0);
	}

	public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
	{
		return cacheDataSource.GetTariffZoneCombinations(OFF_Id, id);
	}

	/// <summary>
	/// Columns are named after the properties via nameof, and each is cast to int directly, so a
	/// DBNull value throws.
	/// </summary>
	public override void Load(DataRow dr)
	{
		OFF_Id = (int)dr[nameof(OFF_Id)];
		TZC_Id = (int)dr[nameof(TZC_Id)];
		TZC_PZO_Id_From = (int)dr[nameof(TZC_PZO_Id_From)];
		TZC_PZO_Id_To = (int)dr[nameof(TZC_PZO_Id_To)];
		TZC_TAR_Id = (int)dr[nameof(TZC_TAR_Id)];
	}
}
