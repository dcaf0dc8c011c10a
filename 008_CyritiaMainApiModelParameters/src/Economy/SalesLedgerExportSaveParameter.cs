/*
 * Wraps one SalesLedgerExportTransform in the mod property, which is null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerExportSaveParameter
    {
        public SalesLedgerExportTransform mod { get; set; }
    }
}
