/*
 * Holds CodeType, the kinds of code an invoice export uses, with explicit values 0 to 8.
 * SupplierBillExport.CodeType numbers InvoicePaymentCondition differently, so values must not be
 * cast from one enum to the other.
 */
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.Invoices.Exports
{
    public class InvoiceExport
    {
        public InvoiceExport() { }

        #region CodeType enum

        public enum CodeType : int
        {
            Tax = 0,
            Region = 1,
            EconomicUnit1 = 2,
            EconomicUnit2 = 3,
            EconomicUnit3 = 4,
            EconomicUnit4 = 5,
            EconomicUnit5 = 6,
            CostPool = 7,
            InvoicePaymentCondition = 8
        }

        #endregion
    }
}
