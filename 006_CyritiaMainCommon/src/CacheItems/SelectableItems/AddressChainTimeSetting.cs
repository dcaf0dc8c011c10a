/*
 * Wraps an address chain time setting from the model-based cache as an id and a name over the
 * inherited Id and Name. GetData fetches the settings for an office, optionally by id, and Load
 * copies in the model's office, id and name.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class AddressChainTimeSetting : CacheItem<Model.Cache.AddressChainTimeSetting>
	{
		public int ACT_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("ACT_Id");
				}
			}
		}

		public string ACT_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("ACT_Name");
				}
			}
		}

		public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
		{
			return cacheDataSource.GetAddressChainTimeSettings(OFF_Id, ids);
		}

		public override void Load(Model.Cache.AddressChainTimeSetting model)
		{
			OFF_Id = model.OFF_Id;
			ACT_Id = model.Id;
			ACT_Name = model.Name;
		}
	}
}
