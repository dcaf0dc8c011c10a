/*
 * Presents one cached EconomicUnit2 record as a bindable selectable item and as an IEconomicUnit.
 * Data flows from GetData, which asks the ICache source for EconomicUnit2 rows by OFF_Id and ids,
 * into Load. Load copies a model's fields through private setters, so each changed value raises a
 * notification under its EU2_ name. Id, name, code and the two flags are stored in base-class
 * properties, and only the description sits on the held _model. The EU_ members mirror the EU2_
 * values read-only, so callers can treat any economic-unit level through one interface.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class EconomicUnit2 : ImplementationV2.CacheItem<Model.Cache.EconomicUnit2>, IEconomicUnit
    {
        public int EU2_Id
        {
            get => Id;
            private set
            {
                // Setters skip both the write and the notification when the new value equals the
                // current one; for example, reloading Id 5 over Id 5 stays silent.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(EU2_Id));
                }
            }
        }
        public string EU2_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(EU2_Name));
                }
            }
        }
        public string EU2_Code
        {
            get => Code;
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged(nameof(EU2_Code));
                }
            }
        }
        public string EU2_Descr
        {
            // Reads and writes _model directly, so it needs _model assigned, unlike the
            // base-backed properties beside it.
            get => _model.EU2_Descr;
            private set
            {
                if (_model.EU2_Descr != value)
                {
                    _model.EU2_Descr = value;
                    OnPropertyChanged(nameof(EU2_Descr));
                }
            }
        }
        public bool EU2_Active
        {
            get => Active;
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(EU2_Active));
                }
            }
        }
        public bool EU2_Default
        {
            get => Default;
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(EU2_Default));
                }
            }
        }

        // interface implementation
        #region IEconomicUnit implementation
        public int EU_Id => EU2_Id;

        public string EU_Name => EU2_Name;

        public string EU_Code => EU2_Code;

        public string EU_Descr => EU2_Descr;

        public bool EU_Active => EU2_Active;

        public bool EU_Default => EU2_Default;
        #endregion



        public override System.Collections.Generic.List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, System.Collections.Generic.List<int> parentIds, System.Collections.Generic.List<int> ids)
        {
            // Only OFF_Id and ids reach the query, and parentIds is dropped.
            return cacheDataSource.GetEconomicUnit2s(OFF_Id, ids);
        }

        public override void Load(Model.Cache.EconomicUnit2 model)
        {
            EU2_Id = model.Id;
            EU2_Name = model.Name;
            EU2_Code = model.Code;
            EU2_Descr = model.EU2_Descr;
            EU2_Active = model.IsActive;
            EU2_Default = model.IsDefault;
        }
    }
}
