/*
 * Wraps a price rounding type model from the V2 cache, holding only its office, id and name.
 * GetData fetches by id list and Load copies the model.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;
public class PriceRoundingType : CacheItem<Model.Cache.PriceRoundingType>
{
    #region Public properties
    /// <summary>
    /// PRR_Id and PRR_Name store their values in the base Id and Name members.
    /// </summary>
    public int PRR_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PRR_Id");
            }
        }
    }

    public string PRR_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PRR_Name");
            }
        }
    }
    #endregion

    /// <summary>
    /// parentIds is not used; only the office and ids reach GetPriceRoundingTypes.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int>? parentIds, List<int>? ids)
    {
        return cacheDataSource.GetPriceRoundingTypes(OFF_Id, ids);
    }

    public override void Load(Model.Cache.PriceRoundingType model)
    {
        OFF_Id = model.OFF_Id;
        PRR_Id = model.Id;
        PRR_Name = model.Name;
    }
}
