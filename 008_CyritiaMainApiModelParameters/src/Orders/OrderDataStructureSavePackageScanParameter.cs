/*
 * Carries OFF_Id and the PSC_ fields of one scan record, plus UPS_Id, PSY_Id and an unprefixed
 * Latitude and Longitude.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSavePackageScanParameter
    {
        public int OFF_Id { get; set; }
        public int PSC_Id { get; set; }
        public int PSC_PAC_Id { get; set; }
        public int PSC_HUB_Id { get; set; }
        public int PSC_USR_Id { get; set; }
        public int PSC_OFF_Id_Resource { get; set; }
        public int PSC_EMP_Id { get; set; }
        public int PSC_VHC_Id { get; set; }
        public int PSC_SCO_Id { get; set; }
        /// <summary>
        /// PSC_PSY_Id and the later PSY_Id are two separate properties; both are carried, and
        /// neither is derived from the other.
        /// </summary>
        public int PSC_PSY_Id { get; set; }
        /// <summary>
        /// Not nullable, so an unset scan time is DateTime.MinValue, unlike the nullable
        /// PSC_UndoScanTime.
        /// </summary>
        public DateTime PSC_ScanTime { get; set; }
        public DateTime? PSC_UndoScanTime { get; set; }
        public string PSC_Comment { get; set; }
        public int PSC_BatchId { get; set; }
        public int UPS_Id { get; set; }
        public int PSY_Id { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
    }
}
