/*
 * Carries two int ids, OFF_Id and STR_Id, with no logic; both start at 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerExportGetExportTransformParameter
    {
        public int OFF_Id { get; set; }
        public int STR_Id { get; set; }
    }
}
