/*
 * Wraps an API object entry from the model-based cache as an id and a name over the inherited Id
 * and Name. GetData fetches the entries for an office by optional ids, and Load copies them in.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
	public class ApiObject : CacheItem<Model.Cache.ApiObject>
	{
		public int AAO_Id
		{
			get { return Id; }
			private set
			{
				if (Id != value)
				{
					Id = value;
					OnPropertyChanged("AAO_Id");
				}
			}
		}

		public string AAO_Name
		{
			get { return Name; }
			private set
			{
				if (Name != value)
				{
					Name = value;
					OnPropertyChanged("AAO_Name");
				}
			}
		}

		public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
		{
			return cacheDataSource.GetApiObjects(OFF_Id, ids);
		}

		public override void Load(Model.Cache.ApiObject model)
		{
			// Only the id and name are copied here; OFF_Id is left as it was.
			AAO_Id = model.Id;
			AAO_Name = model.Name;
		}
	}
}
