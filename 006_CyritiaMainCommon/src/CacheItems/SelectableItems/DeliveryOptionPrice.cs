/*
 * Holds one delivery option price row read from a DataSet rather than a typed model: an id, the
 * link ids DOP_DEO_Id, DOP_PCC_Id and DOP_PLI_Id, and an active flag. GetAll and GetSingle call
 * the same GetDeliveryOptionPrices method and differ only in the id they pass, 0 or the requested
 * one. Load fills the properties from a DataRow.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems {
    public class DeliveryOptionPrice : SelectableItem {

        /// <summary>
        /// The three link ids have no inherited slot, so they are kept in these private fields
        /// behind notifying properties.
        /// </summary>
        int _DOP_DEO_Id;
        int _DOP_PCC_Id;
        int _DOP_PLI_Id;

        public int DOP_Id {
            get { return Id; }
            private set {
                if (Id != value) {
                    Id = value;
                    OnPropertyChanged(nameof(DOP_Id));
                }
            }
        }

        public int DOP_DEO_Id {
            get { return _DOP_DEO_Id; }
            private set {
                if (_DOP_DEO_Id != value) {
                    _DOP_DEO_Id = value;
                    OnPropertyChanged(nameof(DOP_DEO_Id));
                }
            }
        }

        public int DOP_PCC_Id {
            get { return _DOP_PCC_Id; }
            private set {
                if (_DOP_PCC_Id != value) {
                    _DOP_PCC_Id = value;
                    OnPropertyChanged(nameof(DOP_PCC_Id));
                }
            }
        }

        public int DOP_PLI_Id {
            get { return _DOP_PLI_Id; }
            private set {
                if (_DOP_PLI_Id != value) {
                    _DOP_PLI_Id = value;
                    OnPropertyChanged(nameof(DOP_PLI_Id));
                }
            }
        }

        public bool DOP_Active {
            get { return Active; }
            private set {
                if (Active != value) {
                    Active = value;
                    OnPropertyChanged(nameof(DOP_Active));
                }
            }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id) {
            return cacheDataSource.GetDeliveryOptionPrices(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id) {
            return cacheDataSource.GetDeliveryOptionPrices(OFF_Id, id);
        }

        public override void Load(DataRow dr) {
            OFF_Id = (int)dr["OFF_Id"];
            DOP_Id = (int)dr["DOP_Id"];
            DOP_DEO_Id = (int)dr["DOP_DEO_Id"];
            // Only DOP_PCC_Id goes through Util.CheckForNullInteger. The other columns are cast
            // directly, so a DBNull in any of them throws InvalidCastException.
            DOP_PCC_Id = Util.CheckForNullInteger(dr["DOP_PCC_Id"]);
            DOP_PLI_Id = (int)dr["DOP_PLI_Id"];
            DOP_Active = (bool)dr["DOP_Active"];
        }
    }
}
