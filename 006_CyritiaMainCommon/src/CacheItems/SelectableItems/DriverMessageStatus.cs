/*
 * Wraps one cached driver message status for binding. The id, code and name live in inherited
 * members, the fore and back colours live in fields of _model, and each private setter notifies
 * only on a change. GetData fetches models through GetDriverMessageStatuss with OFF_Id and the
 * requested ids, ignoring parentIds, and Load copies each model through the setters.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems {
    public class DriverMessageStatus : CacheItem<Cyritia.Main.Model.Cache.DriverMessageStatus> {

        public int DMS_Id {
            get { return Id; }
            private set {
                if (Id != value) {
                    Id = value;
                    OnPropertyChanged(nameof(DMS_Id));
                }
            }
        }

        public string DMS_Code {
            get { return Code; }
            private set {
                if (Code != value) {
                    Code = value;
                    OnPropertyChanged(nameof(DMS_Code));
                }
            }
        }

        public string DMS_Name {
            get { return Name; }
            private set {
                if (Name != value) {
                    Name = value;
                    OnPropertyChanged(nameof(DMS_Name));
                }
            }
        }

        /// <summary>
        /// Both colours are copied from the model unchanged; no default is applied when the model's
        /// value is null.
        /// </summary>
        public Color DMS_ForeColor {
            get { return _model.DMS_ForeColor; }
            private set {
                if (_model.DMS_ForeColor != value) {
                    _model.DMS_ForeColor = value;
                    OnPropertyChanged(nameof(DMS_ForeColor));
                }
            }
        }

        public Color DMS_BackColor {
            get { return _model.DMS_BackColor; }
            private set {
                if (_model.DMS_BackColor != value) {
                    _model.DMS_BackColor = value;
                    OnPropertyChanged(nameof(DMS_BackColor));
                }
            }
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids) {
            return cacheDataSource.GetDriverMessageStatuss(OFF_Id, ids);
        }

        /// <summary>
        /// Sets OFF_Id directly before the other values. Because every other value goes through a
        /// comparing setter, a reload with identical data raises no notifications.
        /// </summary>
        public override void Load(Model.Cache.DriverMessageStatus model) {
            OFF_Id = model.OFF_Id;
            DMS_Id = model.Id;
            DMS_Code = model.Code;
            DMS_Name = model.Name;
            DMS_ForeColor = model.DMS_ForeColor;
            DMS_BackColor = model.DMS_BackColor;
        }
    }
}
