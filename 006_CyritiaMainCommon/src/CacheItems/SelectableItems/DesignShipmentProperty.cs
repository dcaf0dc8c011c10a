/*
 * Holds one design shipment property row read from a DataSet: an id, a property name kept in the
 * inherited Code, a display name, and seven boolean flags kept in private fields. GetAll and
 * GetSingle call GetOrderDesignShipmentProperties with 0 or the given id and never pass on OFF_Id.
 * Load does not set OFF_Id either, so nothing here ties these rows to an OFF_Id. Each private
 * setter raises OnPropertyChanged only for a changed value.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems {
    public class DesignShipmentProperty : SelectableItem {
        /// <summary>
        /// Backing fields for the seven flags; they stay false until Load assigns them.
        /// </summary>
        bool _DSP_DetailView;
        bool _DSP_Summary;
        bool _DSP_POD;
        bool _DSP_Scan;
        bool _DSP_ScanDetailView;
        bool _DSP_Consignment;
        bool _DSP_ConsignmentSummary;

        public int DSP_Id {
            get { return Id; }
            private set {
                if (Id != value) {
                    Id = value;
                    OnPropertyChanged(nameof(DSP_Id));
                }
            }
        }

        /// <summary>
        /// The property name is stored in the inherited Code member, so reading Code on this item
        /// yields DSP_PropName.
        /// </summary>
        public string DSP_PropName {
            get { return Code; }
            private set {
                if (Code != value) {
                    Code = value;
                    OnPropertyChanged(nameof(DSP_PropName));
                }
            }
        }

        public string DSP_Name {
            get { return Name; }
            private set {
                if (Name != value) {
                    Name = value;
                    OnPropertyChanged(nameof(DSP_Name));
                }
            }
        }

        public bool DSP_DetailView {
            get { return _DSP_DetailView; }
            private set {
                if (_DSP_DetailView != value) {
                    _DSP_DetailView = value;
                    OnPropertyChanged(nameof(DSP_DetailView));
                }
            }
        }

        public bool DSP_Summary {
            get { return _DSP_Summary; }
            private set {
                if (_DSP_Summary != value) {
                    _DSP_Summary = value;
                    OnPropertyChanged(nameof(DSP_Summary));
                }
            }
        }

        public bool DSP_POD {
            get { return _DSP_POD; }
            private set {
                if (_DSP_POD != value) {
                    _DSP_POD = value;
                    OnPropertyChanged(nameof(DSP_POD));
                }
            }
        }

        public bool DSP_Scan {
            get { return _DSP_Scan; }
            private set {
                if (_DSP_Scan != value) {
                    _DSP_Scan = value;
                    OnPropertyChanged(nameof(DSP_Scan));
                }
            }
        }

        public bool DSP_ScanDetailView {
            get { return _DSP_ScanDetailView; }
            private set {
                if (_DSP_ScanDetailView != value) {
                    _DSP_ScanDetailView = value;
                    OnPropertyChanged(nameof(DSP_ScanDetailView));
                }
            }
        }

        public bool DSP_Consignment {
            get { return _DSP_Consignment; }
            private set {
                if (_DSP_Consignment != value) {
                    _DSP_Consignment = value;
                    OnPropertyChanged(nameof(DSP_Consignment));
                }
            }
        }

        public bool DSP_ConsignmentSummary {
            get { return _DSP_ConsignmentSummary; }
            private set {
                if (_DSP_ConsignmentSummary != value) {
                    _DSP_ConsignmentSummary = value;
                    OnPropertyChanged(nameof(DSP_ConsignmentSummary));
                }
            }
        }

        /// <summary>
        /// OFF_Id is part of the override's signature but is not passed on; 0 is sent as the id.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id) {
            return cacheDataSource.GetOrderDesignShipmentProperties(0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id) {
            return cacheDataSource.GetOrderDesignShipmentProperties(id);
        }

        /// <summary>
        /// Every column is cast directly. A DBNull value throws InvalidCastException, and a column
        /// name missing from the row throws ArgumentException. The setters run in column order, so
        /// change notifications arrive in that order too.
        /// </summary>
        public override void Load(DataRow dr) {
            DSP_Id = (int)dr["DSP_Id"];
            DSP_PropName = (string)dr["DSP_PropName"];
            DSP_Name = (string)dr["DSP_Name"];
            DSP_DetailView = (bool)dr["DSP_DetailView"];
            DSP_Summary = (bool)dr["DSP_Summary"];
            DSP_POD = (bool)dr["DSP_POD"];
            DSP_Scan = (bool)dr["DSP_Scan"];
            DSP_ScanDetailView = (bool)dr["DSP_ScanDetailView"];
            DSP_Consignment = (bool)dr["DSP_Consignment"];
            DSP_ConsignmentSummary = (bool)dr["DSP_ConsignmentSummary"];
        }
    }
}
