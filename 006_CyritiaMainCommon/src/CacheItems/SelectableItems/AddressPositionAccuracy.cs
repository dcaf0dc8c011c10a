/*
 * Wraps an address position accuracy from the model-based cache as an id and a name over the
 * inherited Id and Name. GetData fetches the entries for an office, optionally limited to given
 * ids, and Load copies in the model's office, id and name.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class AddressPositionAccuracy : CacheItem<Model.Cache.AddressPositionAccuracy>
	{
		public int APA_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("APA_Id");
				}
			}
		}

		public string APA_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("APA_Name");
				}
			}
		}

		public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
		{
			return cacheDataSource.GetAddressPositionAccuracies(OFF_Id, ids);
		}

		public override void Load(Model.Cache.AddressPositionAccuracy model)
		{
			OFF_Id = model.OFF_Id;
			APA_Id = model.Id;
			APA_Name = model.Name;
		}
	}
}
