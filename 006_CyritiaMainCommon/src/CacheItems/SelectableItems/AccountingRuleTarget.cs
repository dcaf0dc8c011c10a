/*
 * Exposes an accounting rule target from the DataSet-based cache as a SelectableItem. ART_Id and
 * ART_Name forward to the inherited Id and Name, and Load fills them from a row that GetAll or
 * GetSingle fetched for an office.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class AccountingRuleTarget : SelectableItem
	{
		public int ART_Id
		{
			get { return Id; }
			private set
			{
				// The setter raises PropertyChanged only when the value really changes, so
				// reloading an identical row raises no events.
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("ART_Id");
				}
			}
		}

		public string ART_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("ART_Name");
				}
			}
		}

		public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			return cacheDataSource.GetAccountingRuleTargets(OFF_Id, null);
		}

		public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			// GetSingle queries the same source as GetAll, but wraps the id in a one-element list,
			// where GetAll passes null.
			return cacheDataSource.GetAccountingRuleTargets(OFF_Id, Util.GetIdListFromId(id));
		}

		public override void Load(DataRow dr)
		{
			ART_Id = (int)dr["ART_Id"];
			ART_Name = (string)dr["ART_Name"];
		}
	}
}
