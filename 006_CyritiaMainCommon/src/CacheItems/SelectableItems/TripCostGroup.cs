/*
 * Holds one trip cost group row with id, name, optional code and active flag. Rows come from
 * GetTripCostGroups, with id 0 from GetAll or a given id from GetSingle. Load reads columns named
 * after the properties into setters that raise OnPropertyChanged only when the value changes.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class TripCostGroup : SelectableItem
{
	#region Members
	#region Properties - Database driven
	public int TCG_Id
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

	public string TCG_Name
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

	public string? TCG_Code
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

	public bool TCG_Active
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

	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
	{
		return cacheDataSource.GetTripCostGroups(OFF_Id, 0);
	}

	public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
	{
		return cacheDataSource.GetTripCostGroups(OFF_Id, id);
	}

	/// <summary>
	/// TCG_Code is nullable; DBNull is read as null.
	/// </summary>
	public override void Load(DataRow dr)
	{
		OFF_Id = (int)dr[nameof(OFF_Id)];
		TCG_Id = (int)dr[nameof(TCG_Id)];
		// Name is cast directly and must not be DBNull, unlike the code on the next line.
		TCG_Name = (string)dr[nameof(TCG_Name)];
		TCG_Code = dr[nameof(TCG_Code)] as string;
		// The active flag is cast to bool directly, so a DBNull there throws InvalidCastException.
		TCG_Active = (bool)dr[nameof(TCG_Active)];
	}
}
