/*
 * Adapts a cached EconomicUnit1 model into a bindable selectable item that also answers to the
 * shared IEconomicUnit interface. GetData asks the ICache source for rows by OFF_Id and ids. Load
 * then copies one model's fields in through private setters, so each value that actually changes
 * raises a property-change notification under its EU1_ name. Id, name, code and the active and
 * default flags live in base-class properties, while the description is read from and written to
 * the held _model. The EU_ members are read-only pass-throughs, so code can handle every
 * economic-unit level the same way.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class EconomicUnit1 : ImplementationV2.CacheItem<Model.Cache.EconomicUnit1>, IEconomicUnit
    {
        public int EU1_Id
        {
            get => Id;
            private set
            {
                // Strings compare by value here, so loading an identical record a second time
                // writes nothing and raises no second notification.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(EU1_Id));
                }
            }
        }
        public string EU1_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(EU1_Name));
                }
            }
        }
        public string EU1_Code
        {
            get => Code;
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged(nameof(EU1_Code));
                }
            }
        }
        public string EU1_Descr
        {
            // Unlike the other EU1_ members, this one goes straight to _model, so _model must be
            // assigned before Load or any read.
            get => _model.EU1_Descr;
            private set
            {
                if (_model.EU1_Descr != value)
                {
                    _model.EU1_Descr = value;
                    OnPropertyChanged(nameof(EU1_Descr));
                }
            }
        }
        public bool EU1_Active
        {
            get => Active;
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(EU1_Active));
                }
            }
        }
        public bool EU1_Default
        {
            get => Default;
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(EU1_Default));
                }
            }
        }

        // interface implementation
        #region IEconomicUnit implementation
        public int EU_Id => EU1_Id;

        public string EU_Name => EU1_Name;

        public string EU_Code => EU1_Code;

        public string EU_Descr => EU1_Descr;

        public bool EU_Active => EU1_Active;

        public bool EU_Default => EU1_Default;
        #endregion


        public override System.Collections.Generic.List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, System.Collections.Generic.List<int> parentIds, System.Collections.Generic.List<int> ids)
        {
            // parentIds is not passed on; the query is filtered by OFF_Id and ids alone.
            return cacheDataSource.GetEconomicUnit1s(OFF_Id, ids);
        }

        public override void Load(Model.Cache.EconomicUnit1 model)
        {
            EU1_Id = model.Id;
            EU1_Name = model.Name;
            EU1_Code = model.Code;
            EU1_Descr = model.EU1_Descr;
            EU1_Active = model.IsActive;
            EU1_Default = model.IsDefault;
        }
    }
}
