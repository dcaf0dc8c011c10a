/*
 * Holds OFF_Id and three PSC integer ids, a PSC_Undo flag that defaults to false, and an optional
 * PSC_ScanTime that is null when not given.
 */
using Cyritia.Main.Model;
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureCheckPackageScanExistsParameter
    {
        public int OFF_Id { get; set; }
        public int PSC_PAC_Id { get; set; }
        public int PSC_HUB_Id { get; set; }
        public int PSC_PSY_Id { get; set; }
        public bool PSC_Undo { get; set; }
        public DateTime? PSC_ScanTime { get; set; }
    }
}
