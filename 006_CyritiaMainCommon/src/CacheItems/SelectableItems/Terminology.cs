/*
 * Wraps one cached terminology entry, holding only its id and name. GetData fetches entries from
 * the server-side cache by office and ids. Load copies the model id and name into properties that
 * raise OnPropertyChanged on change.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class Terminology : CacheItem<Cyritia.Main.Model.Cache.Terminology>
{
	#region Members
	#region Properties - Database driven
	public int DTT_Id
	{
		get
		{
			return Id;
		}
		private set
		{
			if (Id != value)
			{
				Id = value;
				OnPropertyChanged();
			}
		}
	}

	public string DTT_Name
	{
		get
		{
			return Name;
		}
		private set
		{
			if (Name != value)
			{
				Name = value;
				OnPropertyChanged();
			}
		}
	}
	#endregion Properties - Database driven
	#endregion Members

	/// <summary>
	/// parentIds is part of the override signature but is not passed on.
	/// </summary>
	public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
	{
		return cacheDataSource.GetTerminologies(OFF_Id, ids);
	}

	public override void Load(Cyritia.Main.Model.Cache.Terminology model)
	{
		DTT_Id = model.Id;
		DTT_Name = model.Name;
	}
}
