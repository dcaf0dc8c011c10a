/*
 * Holds OFF_Id and OES_Id with OES_LatestImportDate, a DateTime that reads DateTime.MinValue if
 * never assigned.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.OrderExports
{
    public class OrderExportUpdateImportDateParameter
    {
        public int OFF_Id { get; set; }
        public int OES_Id { get; set; }
        public DateTime OES_LatestImportDate { get; set; }
    }
}
