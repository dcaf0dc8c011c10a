/*
 * Cache item for a payment importer, with its OFF_Id, id and name kept on the base item. GetData
 * fetches importers by OFF_Id and optional ids, and Load copies a model in through setters that
 * notify only when a value changes.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PaymentImporter : ImplementationV2.CacheItem<Model.Cache.PaymentImporter>
{
    #region Properties

    public int PIM_Id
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

    public string PIM_Name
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
        // parentIds is not used; rows are chosen by OFF_Id and the optional ids list only.
        return cacheDataSource.GetPaymentImporters(OFF_Id, ids);
    }

    public override void Load(Model.Cache.PaymentImporter model)
    {
        OFF_Id = model.OFF_Id;
        PIM_Id = model.Id;
        PIM_Name = model.Name;
    }
    #endregion // Methods

}
