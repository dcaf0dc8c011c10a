using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Bank account entry for one office; BAA_ACC_Id is stored on the model and raises its own change
/// notification.
/// </summary>
public class BankAccount : CacheItem<Model.Cache.BankAccount>
{
    public int BAA_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("BAA_Id");
            }
        }
    }

    public int BAA_ACC_Id
    {
        get => _model.BAA_ACC_Id;
        private set
        {
            // Only a real change of the value writes to the model and notifies, so equal reloads
            // are silent.
            if (_model.BAA_ACC_Id != value)
            {
                _model.BAA_ACC_Id = value;
                // The name passed here must match the property so bindings pick up the change.
                OnPropertyChanged("BAA_ACC_Id");
            }
        }
    }

    public int BAA_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("BAA_Order");
            }
        }
    }

    public string BAA_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("BAA_Name");
            }
        }
    }

    public bool BAA_OtherCurrency
    {
        get => _model.BAA_OtherCurrency;
        private set
        {
            if (_model.BAA_OtherCurrency != value)
            {
                _model.BAA_OtherCurrency = value;
                OnPropertyChanged("BAA_OtherCurrency");
            }
        }
    }

    public bool BAA_Default
    {
        get => Default;
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged("BAA_Default");
            }
        }
    }

    public bool BAA_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("BAA_Active");
            }
        }
    }

    /// <summary>
    /// Hämtar data till underliggande modell från cachad data för BankAccount.
    /// </summary>
    /// <param name="cacheDataSource">Datakällan för den cachade datan.</param>
    /// <param name="OFF_Id">Off_Id för kontor som cachad data ska hämtas för.</param>
    /// <param name="parentIds">Id för förälder-raden i cachen som aktuell rad ska hämtas för.</param>
    /// <returns>Model med efterfrågad, cachad, data.</returns>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // parentIds is ignored; accounts are looked up only by office and ids.
        return cacheDataSource.GetBankAccounts(OFF_Id, ids);
    }

    /// <summary>
    /// Laddar item med data från cachad data.
    /// </summary>
    /// <param name="model">Model med cachad data som ska användas för att ladda item.</param>
    public override void Load(Model.Cache.BankAccount model)
    {
        // The office is assigned first so that later change handlers already see the owning
        // office.
        OFF_Id = model.OFF_Id;
        BAA_Id = model.Id;
        BAA_ACC_Id = model.BAA_ACC_Id;
        BAA_Order = model.Order;
        BAA_Name = model.Name;
        BAA_OtherCurrency = model.BAA_OtherCurrency;
        // Default and active come from the model's IsDefault and IsActive, not from BAA_ named
        // model members.
        BAA_Default = model.IsDefault;
        BAA_Active = model.IsActive;
    }
}
