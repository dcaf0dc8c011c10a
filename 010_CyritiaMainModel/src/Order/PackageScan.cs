/*
 * Holds one package scan: its links to related records, scan and undo times, optional coordinates,
 * comment and batch id. Load copies the row and then calls SetOriginalValues. The Package
 * reference is not filled by Load.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class PackageScan : OrderModelBase
    {
        public override int Id { get => this.PSC_Id; set => this.PSC_Id = value; }
        public int PSC_Id { get; set; }
        public int DEL_Id { get; set; }
        public int PSC_PSY_Id { get; set; }
        public int PSC_PAC_Id { get; set; }
        public int PSC_HUB_Id { get; set; }
        public int PSC_USR_Id { get; set; }
        public int PSC_LCA_Id { get; set; }
        public int PSC_OFF_Id_Resource { get; set; }
        public int PSC_EMP_Id { get; set; }
        public int PSC_VHC_Id { get; set; }
        public int PSC_SCO_Id { get; set; }
        public decimal? PSC_Latitude { get; set; }
        public decimal? PSC_Longitude { get; set; }
        public string PSC_Comment { get; set; }
        public int? PSC_BatchId { get; set; }
        public DateTime PSC_ScanTime { get; set; }
        public DateTime? PSC_UndoScanTime { get; set; }

        public Package Package { get; set; }

        public PackageScan()
        {
            // The empty default comment only lasts until Load, which replaces it.
            this.PSC_Comment = "";
        }

        public void Load(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PSC_Id = (int)dr["PSC_Id"];
            // DEL_Id, PSC_PSY_Id, PSC_PAC_Id, PSC_USR_Id and PSC_OFF_Id_Resource are unboxed
            // directly and must be non-null. The remaining ids use CheckForNullInteger.
            this.DEL_Id = (int)dr["DEL_Id"];
            this.PSC_PSY_Id = (int)dr["PSC_PSY_Id"];
            this.PSC_PAC_Id = (int)dr["PSC_PAC_Id"];
            this.PSC_HUB_Id = Util.CheckForNullInteger(dr["PSC_HUB_Id"]);
            this.PSC_USR_Id = (int)dr["PSC_USR_Id"];
            this.PSC_LCA_Id = Util.CheckForNullInteger(dr["PSC_LCA_Id"]);
            this.PSC_OFF_Id_Resource = (int)dr["PSC_OFF_Id_Resource"];
            this.PSC_EMP_Id = Util.CheckForNullInteger(dr["PSC_EMP_Id"]);
            this.PSC_VHC_Id = Util.CheckForNullInteger(dr["PSC_VHC_Id"]);
            this.PSC_SCO_Id = Util.CheckForNullInteger(dr["PSC_SCO_Id"]);
            // as string turns a DBNull cell into null, so a loaded scan can have a null
            // PSC_Comment even though the constructor sets an empty string.
            this.PSC_Comment = dr["PSC_Comment"] as string;
            this.PSC_BatchId = Util.CheckForNullableInteger(dr["PSC_BatchId"]);
            // PSC_ScanTime must be a non-null DateTime. The undo time is nullable and read through
            // its own helper.
            this.PSC_ScanTime = (DateTime)dr["PSC_ScanTime"];
            this.PSC_UndoScanTime = Util.CheckForNullableDate(dr["PSC_UndoScanTime"]);
            this.PSC_Latitude = Util.CheckForNullableDecimal(dr["PSC_Latitude"]);
            this.PSC_Longitude = Util.CheckForNullableDecimal(dr["PSC_Longitude"]);

            this.SetOriginalValues<PackageScan>();
        }
    }
}
