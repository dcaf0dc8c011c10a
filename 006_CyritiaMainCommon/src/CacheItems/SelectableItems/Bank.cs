using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Bank entry for one office, backed by the cached bank model, which its column properties read and
/// write through.
/// </summary>
public class Bank : CacheItem<Model.Cache.Bank>
{
    public int BAN_Id
    {
        get => Id;
        private set
        {
            // Unchanged values raise nothing, so repeated loads of the same model stay silent.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("BAN_Id");
            }
        }
    }

    /// <summary> Column BAN_Order.</summary>
    public int BAN_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("BAN_Order");
            }
        }
    }

    /// <summary> Column BAN_ClearingCode.</summary>
    public string BAN_ClearingCode
    {
        get => _model.BAN_ClearingCode;
        private set
        {
            // Writes go straight into the shared model, so the getter and any other reader of the
            // model see the new value at once.
            if (_model.BAN_ClearingCode != value)
            {
                _model.BAN_ClearingCode = value;
                OnPropertyChanged("BAN_ClearingCode");
            }
        }
    }

    /// <summary> Column BAN_Name.</summary>
    public string BAN_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("BAN_Name");
            }
        }
    }

    /// <summary> Column BAN_Descr.</summary>
    public string BAN_Descr
    {
        get => _model.BAN_Descr;
        private set
        {
            if (_model.BAN_Descr != value)
            {
                _model.BAN_Descr = value;
                OnPropertyChanged("BAN_Descr");
            }
        }
    }

    /// <summary> Column BAN_Default.</summary>
    public bool BAN_Default
    {
        get => Default;
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged("BAN_Default");
            }
        }
    }

    /// <summary> Column BAN_Active.</summary>
    public bool BAN_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("BAN_Active");
            }
        }
    }

    /// <summary>
    /// Hämtar data till underliggande modell från cachad data för Bank.
    /// </summary>
    /// <param name="cacheDataSource">Datakällan för den cachade datan.</param>
    /// <param name="OFF_Id">Off_Id för kontor som cachad data ska hämtas för.</param>
    /// <param name="parentIds">Id för förälder-raden i cachen som aktuell rad ska hämtas för.</param>
    /// <returns>Model med efterfrågad, cachad, data.</returns>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // parentIds is not used here; banks are looked up only by office and the given ids.
        return cacheDataSource.GetBanks(OFF_Id, ids);
    }

    /// <summary>
    /// Laddar item med data från cachad data.
    /// </summary>
    /// <param name="model">Model med cachad data som ska användas för att ladda item.</param>
    public override void Load(Model.Cache.Bank model)
    {
        // OFF_Id is set before the column properties, so handlers for the later notifications
        // already see the office of the row.
        OFF_Id = model.OFF_Id;
        BAN_Id = model.Id;
        BAN_Order = model.Order;
        BAN_ClearingCode = model.BAN_ClearingCode;
        BAN_Name = model.Name;
        BAN_Descr = model.BAN_Descr;
        // The model's IsDefault and IsActive map to the BAN_ prefixed flags; a rename on either
        // side must be kept in step.
        BAN_Default = model.IsDefault;
        BAN_Active = model.IsActive;
    }
}
