/*
 * Exposes an address format row from the DataSet-based cache as an id and a name over the
 * inherited Id and Name. Load fills them from rows that GetAll or GetSingle fetch for an office.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class AddressFormat : SelectableItem
	{
		public int ADF_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("ADF_Id");
				}
			}
		}

		public string ADF_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("ADF_Name");
				}
			}
		}

		public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			// This source takes a single id rather than a list: GetAll passes 0 where GetSingle
			// passes the requested id.
			return cacheDataSource.GetAddressFormats(OFF_Id,0);
		}

		public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			return cacheDataSource.GetAddressFormats(OFF_Id, id);
		}

		public override void Load(DataRow dr)
		{
			ADF_Id = (int)dr["ADF_Id"];
			ADF_Name = Util.CheckForNullableString(dr["ADF_Name"]);
		}
	}
}
