/*
 * Cache item for a payer, with only its OFF_Id, id and name, all on the base item. GetData fetches
 * payers by OFF_Id and optional ids, and Load copies a model in through setters that raise a
 * change only when a value differs.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class Payer : ImplementationV2.CacheItem<Model.Cache.Payer>
{
    #region Properties

    public int PAY_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged();
            }
        }
    }

    public string PAY_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged();
            }
        }
    }
    #endregion // Properties

    #region Methods

    public override List<Model.Cache.ResultContainer> GetData(
        Server.Interfaces.ICache     cacheDataSource,
        int                          OFF_Id,
        List<int>                    parentIds,
        List<int>?                   ids)
    {
        // parentIds is ignored; the ids list, which may be null, is passed on as it is.
        return cacheDataSource.GetPayers(OFF_Id, ids);
    }

    public override void Load(Model.Cache.Payer model)
    {
        OFF_Id      = model.OFF_Id;
        PAY_Id      = model.Id;
        PAY_Name = model.Name;
    }
    #endregion // Methods

}
