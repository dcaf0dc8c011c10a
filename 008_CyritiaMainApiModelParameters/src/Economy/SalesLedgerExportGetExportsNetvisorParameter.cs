/*
 * Same two-int shape as SalesLedgerExportGetExportSummaryPerMonthParameter: OFF_Id and SLE_Id,
 * defaulting to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerExportGetExportsNetvisorParameter
    {
        public int OFF_Id { get; set; }
        public int SLE_Id { get; set; }
    }
}
