/*
 * Wraps a cached report object record that holds only an id, a name and an active flag, all stored
 * in base members rather than in _model. GetData fetches the records for an OFF_Id from the
 * server-side cache. Load copies one model into the item, setting OFF_Id first.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// No constructor is declared, so only the compiler-supplied parameterless one exists, and it
    /// calls the base parameterless constructor.
    /// </summary>
    public class ReportObject : CacheItem<Model.Cache.ReportObject>
    {
        #region Properties (from _model)

        public int ROB_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(ROB_Id));
                }
            }
        }
        public string ROB_Name
        {
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(ROB_Name));
                }
            }
        }
        public bool ROB_Active
        {
            get { return Active; }
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(ROB_Active));
                }
            }
        }

        #endregion // Properties (from _model)

        #region Implementation

        /// <summary>
        /// Ignores parentIds and filters only by the OFF_Id argument and ids.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetReportObjects(OFF_Id, ids);
        }

        /// <summary>
        /// Each setter raises PropertyChanged only when its value differs, so reloading unchanged
        /// data is silent.
        /// </summary>
        public override void Load(Model.Cache.ReportObject model)
        {
            OFF_Id = model.OFF_Id;
            ROB_Id    = model.Id;
            ROB_Name = model.Name;
            ROB_Active = model.IsActive;
        }

        #endregion //Implementation
    }
}
