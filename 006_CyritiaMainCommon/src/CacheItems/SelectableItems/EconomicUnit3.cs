/*
 * Turns a cached EconomicUnit3 model into a bindable selectable item that also implements
 * IEconomicUnit. GetData pulls matching rows from the ICache source by OFF_Id and ids, and Load
 * pushes one model's values through private EU3_ setters. Each setter writes and notifies only
 * when the value differs from what is held. Id, name, code, active and default are kept in
 * base-class properties, while the description lives on _model. The EU_ members simply return the
 * EU3_ values, giving all economic-unit classes a common read-only face.
 */
namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class EconomicUnit3 : ImplementationV2.CacheItem<Model.Cache.EconomicUnit3>, IEconomicUnit
    {
        public int EU3_Id
        {
            get => Id;
            private set
            {
                // Value comparison keeps notifications to real changes; a Load that repeats the
                // current data raises none.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(EU3_Id));
                }
            }
        }
        public string EU3_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(EU3_Name));
                }
            }
        }
        public string EU3_Code
        {
            get => Code;
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged(nameof(EU3_Code));
                }
            }
        }
        public string EU3_Descr
        {
            // Backed by _model rather than the base class, so _model has to exist before this is
            // read or Load runs.
            get => _model.EU3_Descr;
            private set
            {
                if (_model.EU3_Descr != value)
                {
                    _model.EU3_Descr = value;
                    OnPropertyChanged(nameof(EU3_Descr));
                }
            }
        }
        public bool EU3_Active
        {
            get => Active;
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(EU3_Active));
                }
            }
        }
        public bool EU3_Default
        {
            get => Default;
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged(nameof(EU3_Default));
                }
            }
        }

        // interface implementation
        #region IEconomicUnit implementation
        public int EU_Id => EU3_Id;

        public string EU_Name => EU3_Name;

        public string EU_Code => EU3_Code;

        public string EU_Descr => EU3_Descr;

        public bool EU_Active => EU3_Active;

        public bool EU_Default => EU3_Default;
        #endregion



        public override System.Collections.Generic.List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, System.Collections.Generic.List<int> parentIds, System.Collections.Generic.List<int> ids)
        {
            // parentIds is accepted for the override signature but not forwarded.
            return cacheDataSource.GetEconomicUnit3s(OFF_Id, ids);
        }

        public override void Load(Model.Cache.EconomicUnit3 model)
        {
            EU3_Id = model.Id;
            EU3_Name = model.Name;
            EU3_Code = model.Code;
            EU3_Descr = model.EU3_Descr;
            EU3_Active = model.IsActive;
            EU3_Default = model.IsDefault;
        }
    }
}
