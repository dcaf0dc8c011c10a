/*
 * Holds one cached bill addition type and exposes its columns as change-notifying properties with
 * private setters. GetData asks the cache source for one office's bill addition types, filtered by
 * ids. Load copies a model's fields into this item. Id, Order, Name, Default and Active are kept
 * in base CacheItem members. Tax id, code, description and the include flag are read from and
 * written to the wrapped _model.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class BillAdditionType : CacheItem<Model.Cache.BillAdditionType>
{
    public int BAT_Id
    {
        get => Id;
        private set
        {
            // OnPropertyChanged fires only when the value really differs, so loading an identical
            // model raises no notifications. The string passed must match the property name or
            // bound views will not refresh.
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("BAT_Id");
            }
        }
    }

    public int BAT_TAX_Id
    {
        get => _model.BAT_TAX_Id;
        // This setter writes into the wrapped model's field rather than base state, and within
        // this class only Load assigns it.
        private set
        {
            if (_model.BAT_TAX_Id != value)
            {
                _model.BAT_TAX_Id = value;
                OnPropertyChanged("BAT_TAX_Id");
            }
        }
    }

    public int BAT_Order
    {
        get => Order;
        private set
        {
            if (Order != value)
            {
                Order = value;
                OnPropertyChanged("BAT_Order");
            }
        }
    }

    public string BAT_Code
    {
        get => _model.BAT_Code;
        private set
        {
            if (_model.BAT_Code != value)
            {
                _model.BAT_Code = value;
                OnPropertyChanged("BAT_Code");
            }
        }
    }

    public string BAT_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("BAT_Name");
            }
        }
    }

    public string BAT_Descr
    {
        get => _model.BAT_Descr;
        private set
        {
            // For strings, != compares values, so identical text from a new model fires nothing,
            // while a change between null and empty text counts as a change and notifies.
            if (_model.BAT_Descr != value)
            {
                _model.BAT_Descr = value;
                OnPropertyChanged("BAT_Descr");
            }
        }
    }

    public bool BAT_Default
    {
        get => Default;
        private set
        {
            if (Default != value)
            {
                Default = value;
                OnPropertyChanged("BAT_Default");
            }
        }
    }

    public bool BAT_Active
    {
        get => Active;
        private set
        {
            if (Active != value)
            {
                Active = value;
                OnPropertyChanged("BAT_Active");
            }
        }
    }

    public bool BAT_Include
    {
        get => _model.BAT_Include;
        private set
        {
            if (_model.BAT_Include != value)
            {
                _model.BAT_Include = value;
                OnPropertyChanged("BAT_Include");
            }
        }
    }

    /// <summary>
    /// Hämtar data till underliggande modell från cachad data för BillAdditionType.
    /// </summary>
    /// <param name="cacheDataSource">Datakällan för den cachade datan.</param>
    /// <param name="OFF_Id">Off_Id för kontor som cachad data ska hämtas för.</param>
    /// <param name="parentIds">Id för förälder-raden i cachen som aktuell rad ska hämtas för.</param>
    /// <returns>Model med efterfrågad, cachad, data.</returns>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // Only OFF_Id and ids are passed on to the cache source.
        return cacheDataSource.GetBillAdditionTypes(OFF_Id, ids);
    }

    /// <summary>
    /// Laddar item med data från cachad data.
    /// </summary>
    /// <param name="model">Model med cachad data som ska användas för att ladda item.</param>
    public override void Load(Model.Cache.BillAdditionType model)
    {
        OFF_Id = model.OFF_Id;
        // The model's shared members Id, Order, Name, IsDefault and IsActive map onto BAT_Id,
        // BAT_Order, BAT_Name, BAT_Default and BAT_Active. The BAT_-specific fields are copied by
        // their own names.
        BAT_Id = model.Id;
        BAT_TAX_Id = model.BAT_TAX_Id;
        BAT_Order = model.Order;
        BAT_Code = model.BAT_Code;
        BAT_Name = model.Name;
        BAT_Descr = model.BAT_Descr;
        BAT_Default = model.IsDefault;
        BAT_Active = model.IsActive;
        BAT_Include = model.BAT_Include;
    }
}
