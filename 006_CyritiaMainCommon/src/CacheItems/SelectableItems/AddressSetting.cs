/*
 * Wraps an address setting from the model-based cache as an id and a name over the inherited Id
 * and Name. GetData fetches the settings for an office, optionally limited to given ids, and Load
 * copies in the model's office, id and name.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class AddressSetting : CacheItem<Model.Cache.AddressSetting>
	{
		public int ADS_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("ADS_Id");
				}
			}
		}

		public string ADS_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("ADS_Name");
				}
			}
		}

		public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
		{
			return cacheDataSource.GetAddressSettings(OFF_Id, ids);
		}

		public override void Load(Model.Cache.AddressSetting model)
		{
			OFF_Id = model.OFF_Id;
			ADS_Id = model.Id;
			ADS_Name = model.Name;
		}
	}
}
