/*
 * Carries OFF_Id and the FBS_ fields of one scan record, plus the unprefixed UFS_Id and PSY_Id;
 * System is imported for DateTime.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveFreightBillScanParameter
    {
        public int OFF_Id { get; set; }
        public int FBS_Id { get; set; }
        public int FBS_HUB_Id { get; set; }
        public int FBS_USR_Id { get; set; }
        public int FBS_OFF_Id_Resource { get; set; }
        public int FBS_EMP_Id { get; set; }
        public int FBS_VHC_Id { get; set; }
        public int FBS_SCO_Id { get; set; }
        /// <summary>
        /// Not nullable, so an unset scan time is DateTime.MinValue, while FBS_UndoScanTime below
        /// may be null.
        /// </summary>
        public DateTime FBS_ScanTime { get; set; }
        public DateTime? FBS_UndoScanTime { get; set; }
        public int UFS_Id { get; set; }
        public int PSY_Id { get; set; }
        /// <summary>
        /// Nullable decimals, so a scan can leave out its position.
        /// </summary>
        public decimal? FBS_Latitude { get; set; }
        public decimal? FBS_Longitude { get; set; }
        public string FBS_Comment { get; set; }
    }
}
