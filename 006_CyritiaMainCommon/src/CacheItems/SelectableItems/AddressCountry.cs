/*
 * Exposes an address country row from the DataSet-based cache, with id, name, default flag and
 * sort order, each forwarded to the matching SelectableItem field. GetAll requests every country
 * of an office by passing a null id list, GetSingle requests one country through a single-id list,
 * and Load fills the properties from a returned row.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class AddressCountry : SelectableItem
	{
		public int ACO_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("ACO_Id");
				}
			}
		}

		public string ACO_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("ACO_Name");
				}
			}
		}

		public bool ACO_Default
		{
			get { return Default; }
			private set
			{
				if (Default != value)
				{
					Default = value;
					OnPropertyChanged("ACO_Default");
				}
			}
		}

		public int ACO_Order
		{
			get { return Order; }
			private set
			{
				if (Order != value)
				{
					Order = value;
					OnPropertyChanged("ACO_Order");
				}
			}
		}

		public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			return cacheDataSource.GetAddressCountries(OFF_Id, null);
		}

		public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			return cacheDataSource.GetAddressCountries(OFF_Id, Util.GetIdListFromId(id));
		}

		public override void Load(DataRow dr)
		{
			// The casts need non-null columns of exactly int, string and bool; a DBNull in any of
			// them throws InvalidCastException.
			ACO_Id = (int)dr["ACO_Id"];
			ACO_Name = (string)dr["ACO_Name"];
			ACO_Default = (bool)dr["ACO_Default"];
			ACO_Order = (int)dr["ACO_Order"];
		}
	}
}
