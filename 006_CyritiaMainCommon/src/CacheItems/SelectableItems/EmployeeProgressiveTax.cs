/*
 * Wraps a cached Model.Cache.EmployeeProgressiveTax record as a bindable item. GetData asks the
 * cache data source for records by office id, parent ids and ids. Load then copies one returned
 * model's fields into this item. EPT_Id reads and writes the base Id, and the other data
 * properties read and write the inner _model directly.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class EmployeeProgressiveTax : CacheItem<Model.Cache.EmployeeProgressiveTax>
    {
        #region Data properties

        public int EPT_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(EPT_Id)); } } }

        /// <summary>
        /// The setter writes into the model's ParentId rather than a field of this class, so
        /// changing this property changes _model.ParentId itself. It raises the change notification
        /// under EPT_EMP_Id only when the value differs.
        /// </summary>
        public int EPT_EMP_Id { get => _model.ParentId; private set { if (_model.ParentId != value) { _model.ParentId = value; OnPropertyChanged(nameof(EPT_EMP_Id)); } } }

        public decimal EPT_StartRange { get => _model.EPT_StartRange; private set { if (_model.EPT_StartRange != value) { _model.EPT_StartRange = value; OnPropertyChanged(nameof(EPT_StartRange)); } } }

        public decimal EPT_ProgressiveTaxFactor { get => _model.EPT_ProgressiveTaxFactor; private set { if (_model.EPT_ProgressiveTaxFactor != value) { _model.EPT_ProgressiveTaxFactor = value; OnPropertyChanged(nameof(EPT_ProgressiveTaxFactor)); } } }

        #endregion //Data properties

        #region ICache methods

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetEmployeeProgressiveTaxes(OFF_Id, parentIds, ids);
        }

        public override void Load(Model.Cache.EmployeeProgressiveTax model)
        {
            OFF_Id = model.OFF_Id;
            EPT_Id = model.Id;
            EPT_EMP_Id = model.ParentId;
            EPT_StartRange = model.EPT_StartRange;
            EPT_ProgressiveTaxFactor = model.EPT_ProgressiveTaxFactor;
        }

        #endregion //ICache methods

    }
}
