/*
 * Exposes a cached EconomicUnit5 model as a bindable selectable item and an IEconomicUnit. GetData
 * retrieves EconomicUnit5 rows from the ICache source by OFF_Id and ids, and Load copies a model's
 * fields into the item through private setters. Each setter updates and notifies under its EU5_
 * name only when the incoming value differs. Id, name, code, active and default use base-class
 * storage, while the description is kept on _model. The EU_ members read the EU5_ properties, so
 * every economic-unit level can be handled uniformly.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class EconomicUnit5 : ImplementationV2.CacheItem<Model.Cache.EconomicUnit5>, IEconomicUnit
    {
        public int EU5_Id
        {
            get => Id;
            private set
            {
                // Equal values are skipped, so repeated loads of the same record raise no further
                // notifications.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(EU5_Id));
                }
            }
        }
        public string EU5_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(EU5_Name));
                }
            }
        }
        public string EU5_Code
        {
            get => Code;
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged(nameof(EU5_Code));
                }
            }
        }
        public string EU5_Descr
        {
            // Goes through _model instead of base storage, so _model has to be assigned before
            // Load.
            get => _model.EU5_Descr;
            private set
            {
                if (_model.EU5_Descr != value)
                {
                    _model.EU5_Descr = value;
                    OnPropertyChanged(nameof(EU5_Descr));
                }
            }
        }
        public bool EU5_Active
        {
            get => Active;
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(EU5_Active));
                }
            }
        }
        public bool EU5_Default
        {
            get => Default;
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(EU5_Default));
                }
            }
        }

        // interface implementation
        #region IEconomicUnit implementation
        public int EU_Id => EU5_Id;

        public string EU_Name => EU5_Name;

        public string EU_Code => EU5_Code;

        public string EU_Descr => EU5_Descr;

        public bool EU_Active => EU5_Active;

        public bool EU_Default => EU5_Default;
        #endregion


        public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // parentIds is unused here, and results depend only on OFF_Id and ids.
            return cacheDataSource.GetEconomicUnit5s(OFF_Id, ids);
        }

        public override void Load(Model.Cache.EconomicUnit5 model)
        {
            EU5_Id = model.Id;
            EU5_Name = model.Name;
            EU5_Code = model.Code;
            EU5_Descr = model.EU5_Descr;
            EU5_Active = model.IsActive;
            EU5_Default = model.IsDefault;
        }
    }
}
