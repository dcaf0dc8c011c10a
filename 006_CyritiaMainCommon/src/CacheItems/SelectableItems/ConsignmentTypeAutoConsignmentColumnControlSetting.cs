/*
 * Represents one auto-consignment column control setting as a cached selectable item, storing its
 * own id in the base Id and its CTC_CNT_Id in the base ParentId. The three fetch methods call the
 * same cache query and differ only in which of its last two arguments is nonzero. Load then fills
 * the properties from a returned row.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ConsignmentTypeAutoConsignmentColumnControlSetting : SelectableItem
    {
        private int _CTC_OCC_Id;

        public int CTC_Id
        {
            get => Id;
            private set
            {
                // The change notification is raised only when the value differs, so reloading an
                // identical row stays silent.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("CTC_Id");
                }
            }
        }

        public int CTC_OCC_Id
        {
            get => _CTC_OCC_Id;
            private set
            {
                if (_CTC_OCC_Id != value)
                {
                    _CTC_OCC_Id = value;
                    OnPropertyChanged("CTC_OCC_Id");
                }
            }
        }

        public int CTC_CNT_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged("CTC_CNT_Id");
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Both trailing arguments are zero here, whereas the overloads below set the parent or
            // the id.
            return cacheDataSource.GetConsignmentTypeAutoConsignmentColumnControlSettings(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            int parentId = Util.IntegerOrZero(parentKey);
            return cacheDataSource.GetConsignmentTypeAutoConsignmentColumnControlSettings(OFF_Id, parentId, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetConsignmentTypeAutoConsignmentColumnControlSettings(OFF_Id, 0, id);
        }

        public override void Load(DataRow? dr)
        {
            // Each column is unboxed straight to int, so all four must hold non-null integers or
            // the cast throws.
            OFF_Id = (int)dr["OFF_Id"];
            CTC_Id = (int)dr["CTC_Id"];
            CTC_OCC_Id = (int)dr["CTC_OCC_Id"];
            CTC_CNT_Id = (int)dr["CTC_CNT_Id"];
        }
    }
}
