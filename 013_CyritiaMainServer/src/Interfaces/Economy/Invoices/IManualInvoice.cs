/*
 * Supports manual and manual-correction invoices. A period is found or opened, a header is saved
 * and returns a DataSet, and rows are added or cleared by INH_Id. The header is then completed
 * with a fee option, text and date. Each row member needs the INH_Id of the saved header, and
 * IsManualCorrection is passed in each step that creates or completes data.
 */
using NodaTime;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IManualInvoice
    {
        DataSet GetOpenOrCreateInvoicePeriod(int OFF_Id, int REG_Id, int USR_Id, bool IsManualCorrection);
        DataSet SaveInvoiceHeader(int OFF_Id, int INH_Id, int USR_Id, int CUS_Id, int INP_Id, int CUR_Id, int CPR_Id, bool IsManualCorrection, string CUS_Reference, LocalDate INH_InvoiceDate, string INH_Text);
        /// <summary>
        /// Quantity, unit price and amount are each passed separately, so the interface does not
        /// derive the amount from the other two.
        /// </summary>
        bool AddRow(int OFF_Id, int INH_Id, int INI_Id, string IRM_Descr, decimal IRM_UnitQuantity, decimal IRM_UnitPrice, decimal IRM_Amount);
        bool CompleteInvoiceHeader(int OFF_Id, int INH_Id, int CUS_Id, bool IsManualCorrection, int ApplyFee, string INH_Text, LocalDate INH_InvoiceDate);
        bool ClearRows(int OFF_Id, int INH_Id);
        Model.InvoiceHeader GetSingle(int OFF_Id, int INH_Id);
    }
}
