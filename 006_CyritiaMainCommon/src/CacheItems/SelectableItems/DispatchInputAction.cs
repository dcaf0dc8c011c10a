/*
 * Holds one dispatch input action row, an id and a name read from a DataSet; GetAll and GetSingle
 * both call GetDispatchInputActions and ignore OFF_Id.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems {
    public class DispatchInputAction : SelectableItem {

        public int DIA_Id {
            get { return Id; }
            private set {
                if (Id != value) {
                    Id = value;
                    OnPropertyChanged(nameof(DIA_Id));
                }
            }
        }

        public string DIA_Name {
            get { return Name; }
            private set {
                if (Name != value) {
                    Name = value;
                    OnPropertyChanged(nameof(DIA_Name));
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id) {
            return cacheDataSource.GetDispatchInputActions(0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id) {
            return cacheDataSource.GetDispatchInputActions(id);
        }

        /// <summary>
        /// Both columns are cast directly, so a DBNull in DIA_Id or DIA_Name throws
        /// InvalidCastException. OFF_Id is not set.
        /// </summary>
        public override void Load(DataRow dr) {
            DIA_Id = (int)dr["DIA_Id"];
            DIA_Name = (string)dr["DIA_Name"];
        }
    }
}
