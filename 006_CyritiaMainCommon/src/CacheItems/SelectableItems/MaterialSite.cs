/*
 * Caches one material site with a name, code, description, active flag and change time. GetData
 * fetches the records from the server cache interface, and Load copies one model into the item.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class MaterialSite : CacheItem<Model.Cache.MaterialSite>
    {
        #region Properties

        /// <summary>
        /// Name, Code and Active are stored on the base item, and the description and change time
        /// on the wrapped model. Each setter raises its notification only on a real change.
        /// </summary>
        public int MAS_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(MAS_Id)); } } }
        public string MAS_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(MAS_Name)); } } }
        public string MAS_Code { get => Code; private set { if (Code != value) { Code = value; OnPropertyChanged(nameof(MAS_Code)); } } }
        public string MAS_Descr { get => _model.MAS_Descr; private set { if (_model.MAS_Descr != value) { _model.MAS_Descr = value; OnPropertyChanged(nameof(MAS_Descr)); } } }

        public bool MAS_Active { get => Active; private set { if(Active != value) { Active = value; OnPropertyChanged(nameof(MAS_Active)); } } }
        public DateTime MAS_Changed { get => _model.MAS_Changed; private set { if (_model.MAS_Changed != value) { _model.MAS_Changed = value; OnPropertyChanged(nameof(MAS_Changed)); } } }

        #endregion

        #region Methods

        #region CRUD

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetMaterialSites(OFF_Id, ids);
        }

        public override void Load(Model.Cache.MaterialSite model)
        {
            OFF_Id = model.OFF_Id;
            MAS_Id = model.Id;
            MAS_Name = model.Name;
            // The code and the active flag come from the model's MAS_Code and MAS_Active fields,
            // not from a shared IsActive field.
            MAS_Code = model.MAS_Code;
            MAS_Descr = model.MAS_Descr;
            MAS_Changed = model.MAS_Changed;
            MAS_Active = model.MAS_Active;
        }

        #endregion

        #endregion
    }
}
