/*
 * Wraps one cached order reception rule of an office as an observable item. Its key is held in the
 * base item's Id, and every other column is read from and written to the wrapped model. GetData
 * fetches an office's rules from the server cache, narrowed by row ids only. Load copies a model's
 * values in through the private setters, raising a notification only for columns whose value
 * changes. Load leaves ParentId untouched.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems;

/// <summary>
/// Order reception rule entry for one office, backed by the cached order reception rule model, which its column
/// properties read and write through.
/// </summary>
public class OrderReceptionRule : CacheItem<Model.Cache.OrderReceptionRule>
{
    /// <summary>
    /// Which of an order's customers a rule is triggered by.
    /// </summary>
    public enum Origins
    {
        /// <summary>
        /// The members take the default values 0, 1 and 2 in declared order, so inserting or
        /// reordering them changes the enum member that any stored or compared number maps to.
        /// </summary>
        ReferenceCustomer,
        StartAddress,
        EndAddress
    }

    public int ORU_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("ORU_Id");
            }
        }
    }

    /// <summary>
    /// ORU_OSE_Id is an ordinary model column here, not the base ParentId, although the order tab
    /// keeps its own order setting id in ParentId.
    /// </summary>
    public int ORU_OSE_Id
    {
        get => _model.ORU_OSE_Id;
        private set
        {
            if (_model.ORU_OSE_Id != value)
            {
                _model.ORU_OSE_Id = value;
                OnPropertyChanged("ORU_OSE_Id");
            }
        }
    }

    /// <summary>
    /// The three trigger customer ids and the three plain customer ids (from, to, payer) are
    /// separate model columns; nothing in this class ties a trigger column to an Origins value.
    /// </summary>
    public int ORU_CUS_Id_Reference_Trigger
    {
        get => _model.ORU_CUS_Id_Reference_Trigger;
        private set
        {
            if (_model.ORU_CUS_Id_Reference_Trigger != value)
            {
                _model.ORU_CUS_Id_Reference_Trigger = value;
                OnPropertyChanged("ORU_CUS_Id_Reference_Trigger");
            }
        }
    }

    public int ORU_CUS_Id_From_Trigger
    {
        get => _model.ORU_CUS_Id_From_Trigger;
        private set
        {
            if (_model.ORU_CUS_Id_From_Trigger != value)
            {
                _model.ORU_CUS_Id_From_Trigger = value;
                OnPropertyChanged("ORU_CUS_Id_From_Trigger");
            }
        }
    }

    public int ORU_CUS_Id_To_Trigger
    {
        get => _model.ORU_CUS_Id_To_Trigger;
        private set
        {
            if (_model.ORU_CUS_Id_To_Trigger != value)
            {
                _model.ORU_CUS_Id_To_Trigger = value;
                OnPropertyChanged("ORU_CUS_Id_To_Trigger");
            }
        }
    }

    public int ORU_CUS_Id_From
    {
        get => _model.ORU_CUS_Id_From;
        private set
        {
            if (_model.ORU_CUS_Id_From != value)
            {
                _model.ORU_CUS_Id_From = value;
                OnPropertyChanged("ORU_CUS_Id_From");
            }
        }
    }

    public int ORU_CUS_Id_To
    {
        get => _model.ORU_CUS_Id_To;
        private set
        {
            if (_model.ORU_CUS_Id_To != value)
            {
                _model.ORU_CUS_Id_To = value;
                OnPropertyChanged("ORU_CUS_Id_To");
            }
        }
    }

    public int ORU_CUS_Id_Payer
    {
        get => _model.ORU_CUS_Id_Payer;
        private set
        {
            if (_model.ORU_CUS_Id_Payer != value)
            {
                _model.ORU_CUS_Id_Payer = value;
                OnPropertyChanged("ORU_CUS_Id_Payer");
            }
        }
    }

    public int ORU_PLI_Id
    {
        get => _model.ORU_PLI_Id;
        private set
        {
            if (_model.ORU_PLI_Id != value)
            {
                _model.ORU_PLI_Id = value;
                OnPropertyChanged("ORU_PLI_Id");
            }
        }
    }

    public int ORU_PST_Id
    {
        get => _model.ORU_PST_Id;
        private set
        {
            if (_model.ORU_PST_Id != value)
            {
                _model.ORU_PST_Id = value;
                OnPropertyChanged("ORU_PST_Id");
            }
        }
    }

    public int ORU_PVT_Id
    {
        get => _model.ORU_PVT_Id;
        private set
        {
            if (_model.ORU_PVT_Id != value)
            {
                _model.ORU_PVT_Id = value;
                OnPropertyChanged("ORU_PVT_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached order reception rule rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // parentIds is not forwarded, so the rows are narrowed by office and ids alone, whatever
        // parent ids the caller passes.
        return cacheDataSource.GetOrderReceptionRules(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.OrderReceptionRule model)
    {
        // OFF_Id and the key are set first, then each model column. Because every setter compares
        // before assigning, loading the same model a second time raises no notifications.
        OFF_Id = model.OFF_Id;
        ORU_Id = model.Id;
        ORU_OSE_Id = model.ORU_OSE_Id;
        ORU_CUS_Id_Reference_Trigger = model.ORU_CUS_Id_Reference_Trigger;
        ORU_CUS_Id_From_Trigger = model.ORU_CUS_Id_From_Trigger;
        ORU_CUS_Id_To_Trigger = model.ORU_CUS_Id_To_Trigger;
        ORU_CUS_Id_From = model.ORU_CUS_Id_From;
        ORU_CUS_Id_To = model.ORU_CUS_Id_To;
        ORU_CUS_Id_Payer = model.ORU_CUS_Id_Payer;
        ORU_PLI_Id = model.ORU_PLI_Id;
        ORU_PST_Id = model.ORU_PST_Id;
        ORU_PVT_Id = model.ORU_PVT_Id;
    }
}
