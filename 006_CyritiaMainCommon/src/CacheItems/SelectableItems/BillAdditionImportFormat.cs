using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// File format entry that bill addition import definitions point to through BAI_BAF_Id.
/// </summary>
public class BillAdditionImportFormat : CacheItem<Model.Cache.BillAdditionImportFormat>
{
    public int BAF_Id
    {
        get => Id;
        private set
        {
            // Notifies only on an actual change, so reloading the same format stays silent.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("BAF_Id");
            }
        }
    }

    public string BAF_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                // Name is the shared base member, so this also changes what any code reading Name
                // sees.
                Name = value;
                OnPropertyChanged("BAF_Name");
            }
        }
    }

    /// <summary>
    /// Hämtar data till underliggande modell från cachad data för BillAdditionImportFormat.
    /// </summary>
    /// <param name="cacheDataSource">Datakällan för den cachade datan.</param>
    /// <param name="OFF_Id">Off_Id för kontor som cachad data ska hämtas för.</param>
    /// <param name="parentIds">Id för förälder-raden i cachen som aktuell rad ska hämtas för.</param>
    /// <returns>Model med efterfrågad, cachad, data.</returns>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // parentIds is ignored; formats are looked up by office and ids.
        return cacheDataSource.GetBillAdditionImportFormats(OFF_Id, ids);
    }

    /// <summary>
    /// Laddar item med data från cachad data.
    /// </summary>
    /// <param name="model">Model med cachad data som ska användas för att ladda item.</param>
    public override void Load(Model.Cache.BillAdditionImportFormat model)
    {
        // The office is assigned before the id and name, so change handlers already see it.
        OFF_Id = model.OFF_Id;
        BAF_Id = model.Id;
        BAF_Name = model.Name;
    }
}
