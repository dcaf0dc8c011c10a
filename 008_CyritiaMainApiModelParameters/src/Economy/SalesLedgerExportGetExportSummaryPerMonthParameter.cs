/*
 * Carries two int ids, OFF_Id and SLE_Id, each 0 unless set.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerExportGetExportSummaryPerMonthParameter
    {
        public int OFF_Id { get; set; }
        public int SLE_Id { get; set; }
    }
}
