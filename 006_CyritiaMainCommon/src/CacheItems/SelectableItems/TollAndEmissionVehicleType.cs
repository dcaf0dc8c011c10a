/*
 * Provides a minimal row-based item with only id and name. It reads the columns TEV_Id and
 * TEV_Name by literal name and writes the base Id and Name directly, without typed wrapper
 * properties.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class TollAndEmissionVehicleType : SelectableItem
{
	public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
	{
		return cacheDataSource.GetTollAndEmissionVehicleTypes(OFF_Id, 0);
	}

	public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
	{
		return cacheDataSource.GetTollAndEmissionVehicleTypes(OFF_Id, id);
	}

	public override void Load(DataRow dr)
	{
		Id = (int)dr["TEV_Id"];
		// ToString() turns a DBNull name into an empty string, while a DBNull id makes the int
		// cast throw.
		Name = dr["TEV_Name"].ToString();
	}
}
