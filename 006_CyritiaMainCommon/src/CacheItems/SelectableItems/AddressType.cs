/*
 * Exposes an address type row from the DataSet-based cache as an id and a name over the inherited
 * Id and Name. Load fills them from rows fetched for an office.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class AddressType : SelectableItem
	{
		public int ADT_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("ADT_Id");
				}
			}
		}

		public string ADT_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("ADT_Name");
				}
			}
		}

		public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			// The source takes a single id: GetAll passes 0, while GetSingle passes the requested
			// id.
			return cacheDataSource.GetAddressTypes(OFF_Id,0);
		}

		public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			return cacheDataSource.GetAddressTypes(OFF_Id, id);
		}

		public override void Load(DataRow dr)
		{
			ADT_Id = (int)dr["ADT_Id"];
			ADT_Name = (string)dr["ADT_Name"];
		}
	}
}
