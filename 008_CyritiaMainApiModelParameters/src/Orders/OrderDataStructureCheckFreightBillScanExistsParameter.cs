/*
 * Holds OFF_Id and three FBS integer ids, an FBS_Undo flag that defaults to false, and an optional
 * FBS_ScanTime that stays null unless supplied.
 */
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureCheckFreightBillScanExistsParameter
    {
        public int OFF_Id { get; set; }
        public int FBS_DEL_Id { get; set; }
        public int FBS_HUB_Id { get; set; }
        public int FBS_PSY_Id { get; set; }
        public bool FBS_Undo { get; set; }
        public DateTime? FBS_ScanTime { get; set; }
    }
}
