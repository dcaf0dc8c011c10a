/*
 * Model for one unknown-package scan row. Load fills it from a DataRow and then calls
 * SetOriginalValues once every field is assigned. Latitude, longitude and the undo time are
 * nullable here, unlike the coordinates in UnknownPackage.
 */
namespace Cyritia.Main.Model.Order {
    using System;
    using System.Data;
    using Cyritia.Main.Utility;

    public class UnknownPackageScan : OrderModelBase {
        #region Props

        public override int Id { get => this.UPS_Id; set => this.UPS_Id = value; } // Key
        public int UPS_Id { get; set; } = 0;
        public int UPS_PSY_Id { get; set; } = 0;
        public int UPS_UPP_Id { get; set; } = 0;
        public int UPS_PSC_Id { get; set; } = 0;
        public int UPS_HUB_Id { get; set; } = 0;
        public int UPS_USR_Id { get; set; } = 0;
        public int UPS_OFF_Id_Resource { get; set; } = 0;
        public int UPS_EMP_Id { get; set; } = 0;
        public int UPS_VHC_Id { get; set; } = 0;
        public int UPS_SCO_Id { get; set; } = 0;
        public string UPS_PackageId { get; set; }
        public decimal? UPS_Latitude { get; set; }
        public decimal? UPS_Longitude { get; set; }
        public DateTime UPS_ScanTime { get; set; } = DateTime.MinValue;
        public DateTime? UPS_UndoScanTime { get; set; }
        #endregion

        #region Public

        public void Load(DataRow dr) {
            //OFF_Id, 
            //UPS_Id, UPS_PSY_Id, UPS_UPP_Id, UPS_PSC_Id, UPS_HUB_Id, UPS_USR_Id, UPS_OFF_Id_Resource, UPS_EMP_Id, UPS_VHC_Id, UPS_PackageId, UPS_Latitude, UPS_Longitude, UPS_ScanTime, 
            //UPS_UndoScanTime, UPS_Created_Time, UPS_Created_USR_Id, UPS_Created_OFF_Id, UPS_Created_EMP_Id, UPS_Created_VHC_Id, UPS_Changed_Time, UPS_Changed_USR_Id, UPS_Changed_OFF_Id, UPS_Changed_EMP_Id, 
            //UPS_Changed_VHC_Id

            this.OFF_Id = (int)dr["OFF_Id"];
            // Plain casts require each column to exist and to hold a non-null value of exactly
            // that type; a DBNull or a boxed long throws InvalidCastException.
            this.UPS_Id = (int)dr["UPS_Id"];
            this.UPS_PSY_Id = (int)dr["UPS_PSY_Id"];
            // Columns that may hold null go through Util helpers instead of a cast.
            this.UPS_UPP_Id = Util.CheckForNullInteger(dr["UPS_UPP_Id"]);
            this.UPS_HUB_Id = Util.CheckForNullInteger(dr["UPS_HUB_Id"]);
            this.UPS_USR_Id = (int)dr["UPS_USR_Id"];
            this.UPS_OFF_Id_Resource = (int)dr["UPS_OFF_Id_Resource"];
            this.UPS_EMP_Id = Util.CheckForNullInteger(dr["UPS_EMP_Id"]);
            this.UPS_VHC_Id = Util.CheckForNullInteger(dr["UPS_VHC_Id"]);
            this.UPS_SCO_Id = Util.CheckForNullInteger(dr["UPS_SCO_Id"]);
            // This is a cast, so a null package id column throws instead of giving null.
            this.UPS_PackageId = (string)dr["UPS_PackageId"];
            this.UPS_Latitude = Util.CheckForNullableDecimal(dr["UPS_Latitude"]);
            this.UPS_Longitude = Util.CheckForNullableDecimal(dr["UPS_Longitude"]);
            this.UPS_ScanTime = (DateTime)dr["UPS_ScanTime"];
            this.UPS_UndoScanTime = Util.CheckForNullableDate(dr["UPS_UndoScanTime"]);

            // Called last so that it sees every value Load assigned; calling it before the
            // assignments would capture the earlier state.
            this.SetOriginalValues<UnknownPackageScan>();
        }

        #endregion
    }
}
