/*
 * A DataSet-based cache entry for a price accounting type holding an id, a name and an order, read
 * from a DataRow by Load.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceAccountingType : SelectableItem
{
	public int PAE_Id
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
	public string PAE_Name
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
	public int PAE_Order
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

	/// <summary>
	/// Shares the query used by GetSingle, passing id 0 instead of a specific id.
	/// </summary>
	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id) => cacheDataSource.GetPriceAccountingTypes(OFF_Id, 0);

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id) => cacheDataSource.GetPriceAccountingTypes(OFF_Id, id);

    /// <summary>
    /// Direct casts throw InvalidCastException if any of the three columns holds DBNull.
    /// </summary>
    public override void Load(DataRow dr)
	{
		PAE_Id = (int)dr["PAE_Id"];
		PAE_Name = (string)dr["PAE_Name"];
		PAE_Order = (int)dr["PAE_Order"];
	}
}
