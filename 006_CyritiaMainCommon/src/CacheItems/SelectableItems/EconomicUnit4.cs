/*
 * Wraps a cached EconomicUnit4 record as a bindable selectable item usable through IEconomicUnit.
 * GetData fetches the records from the ICache source for one OFF_Id and the given ids, and Load
 * transfers a fetched model's fields through private setters. Those setters notify under the EU4_
 * property names, and only on an actual change. Base-class properties hold id, name, code and the
 * active and default flags, while _model holds the description. The EU_ members forward to the
 * EU4_ properties, so shared code sees the same shape for every level.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class EconomicUnit4 : ImplementationV2.CacheItem<Model.Cache.EconomicUnit4>, IEconomicUnit
    {
        public int EU4_Id
        {
            get => Id;
            private set
            {
                // An unchanged value is neither rewritten nor announced; for example, loading Code
                // "A" over "A" stays silent, while "A" over "B" notifies once.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(EU4_Id));
                }
            }
        }
        public string EU4_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(EU4_Name));
                }
            }
        }
        public string EU4_Code
        {
            get => Code;
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged(nameof(EU4_Code));
                }
            }
        }
        public string EU4_Descr
        {
            // Stored on _model, not in a base property, so _model must already be set when this
            // runs.
            get => _model.EU4_Descr;
            private set
            {
                if (_model.EU4_Descr != value)
                {
                    _model.EU4_Descr = value;
                    OnPropertyChanged(nameof(EU4_Descr));
                }
            }
        }
        public bool EU4_Active
        {
            get => Active;
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(EU4_Active));
                }
            }
        }
        public bool EU4_Default
        {
            get => Default;
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(EU4_Default));
                }
            }
        }

        // interface implementation
        #region IEconomicUnit implementation
        public int EU_Id => EU4_Id;

        public string EU_Name => EU4_Name;

        public string EU_Code => EU4_Code;

        public string EU_Descr => EU4_Descr;

        public bool EU_Active => EU4_Active;

        public bool EU_Default => EU4_Default;
        #endregion



        public override System.Collections.Generic.List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, System.Collections.Generic.List<int> parentIds, System.Collections.Generic.List<int> ids)
        {
            // The query uses OFF_Id and ids only; parentIds does not affect the result.
            return cacheDataSource.GetEconomicUnit4s(OFF_Id, ids);
        }

        public override void Load(Model.Cache.EconomicUnit4 model)
        {
            EU4_Id = model.Id;
            EU4_Name = model.Name;
            EU4_Code = model.Code;
            EU4_Descr = model.EU4_Descr;
            EU4_Active = model.IsActive;
            EU4_Default = model.IsDefault;
        }
    }
}
