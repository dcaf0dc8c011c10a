using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices.InvoiceTemplates
{
    /// <summary>
    /// Gives access to all data concerning Invoice Templates
    /// </summary>
    public class InvoiceTemplate(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
    {
        /// <summary>
        /// Always 0, and the setter ignores the value. The member is here to satisfy
        /// IChildK2ServerComponent.
        /// </summary>
        public int ParentId { get { return 0; } set { } }

        /// <summary>
        /// Always returns false and never reaches the database. Callers get false here as if the
        /// call had failed.
        /// </summary>
        public bool SetName(int OFF_Id, int ITE_Id, string ITE_Name)
        {
            return false;
        }

        public bool CopySingle(int OFF_Id, int IPT_Id, int ITS_Id_From, int ITS_Id_To)
        {
            // Copies a template for period type IPT_Id from one scheme to another. The order
            // ITS_Id_From, then ITS_Id_To, sets which scheme is read and which is written.
            return this.ExecuteNonQuery(
                "k2_ite_copy_single",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "IPT_Id", IPT_Id,
                    "ITS_Id_From", ITS_Id_From,
                    "ITS_Id_To", ITS_Id_To});
        }

        /// <summary>
        /// Gets all InvoiceTemplates by scheme Id
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="ITS_Id">InvoiceTemplateScheme.ITS_Id</param>
        /// <returns>Equal to GetAllValues(). Uses new "_REP" spec report if specified. Otherwise uses the main template report. </returns>
        public DataSet GetAll(int OFF_Id, int ITS_Id)
        {
            return this.ExecuteDataSet(
                "k2_ite_get_all",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "ITS_Id", ITS_Id});
        }

        /// <summary>
        /// Selects by period type (IPT_Id) across schemes, while GetAll selects by scheme.
        /// </summary>
        public DataSet GetAllSingle(int OFF_Id, int IPT_Id)
        {
            return this.ExecuteDataSet(
                "k2_ite_get_all_single",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "IPT_Id", IPT_Id});
        }

        /// <summary>
        /// SetActive, SetDefault, ChangeOrderAlpha, ChangeOrder, CheckDelete and Delete in this
        /// class return false without calling the database. A false from CheckDelete here does not
        /// come from checking any data.
        /// </summary>
        public bool SetActive(int OFF_Id, int ITE_Id, bool ITE_Active)
        {
            return false;
        }

        public bool SetDefault(int OFF_Id, int ITE_Id)
        {
            return false;
        }

        /// <summary>
        /// Gets an InvoiceTemplate by scheme Id and period type Id
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="ITS_Id">InvoiceTemplateScheme.ITS_Id</param>
        /// <param name="IPT_Id">InvoicePeriodType.IPT_Id</param>
        /// <returns></returns>
        public DataSet GetSingleBySchemeAndPeriodType(int OFF_Id, int ITS_Id, int IPT_Id)
        {
            return this.ExecuteDataSet(
                "k2_ite_get_single_by_scheme_and_period_type",
                new object[] { 
                    "OFF_Id", OFF_Id,
                    "ITS_Id", ITS_Id, 
                    "IPT_Id", IPT_Id});
        }

        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
        {
            return false;
        }

        public bool ChangeOrder(int OFF_Id, int ITE_Id, bool up)
        {
            return false;
        }

        public bool CheckDelete(int OFF_Id, int ITE_Id)
        {
            return false;
        }

        public bool Delete(int OFF_Id, int ITE_Id)
        {
            return false;
        }

        /// <summary>
        /// Gets InvoiceTemplates by InvoiceTemplateSchemeId and PeriodTypeId.
        /// Only with reminder templates.
        /// Used as selectionmenu for onLateReminders in account groups only.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="ITS_Id">InvoiceTemplateScheme.ITS_Id</param>
        /// <param name="IPT_Id">InvoicePeriodType.IPT_Id</param>
        /// <returns></returns>
        public DataSet GetReminderTemplatesBySchemeAndPeriodType(int OFF_Id, int ITS_Id, int IPT_Id)
        {
            return this.ExecuteDataSet(
                "k2_ite_get_reminder_templates_by_scheme_and_period_type",
                new object[] {
                    "OFF_Id", OFF_Id,
                    "ITS_Id", ITS_Id, 
                    "IPT_Id", IPT_Id });
        }

        /// <summary>
        /// Gets all reporttemplates used by InvoiceTemplates
        /// Used as selectionmenu.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <returns></returns>
        public DataSet GetAllReports(int OFF_Id)
        {
            return this.ExecuteDataSet(
                "k2_ite_get_all_reports",
                new object[] {
                    "OFF_Id", OFF_Id });
        }

        /// <summary>
        /// Saves InvoiceTemplate
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="ITE_ITS_Id">InvoiceTemplateScheme.ITS_Id</param>
        /// <param name="ITE_IPT_Id">InvoicePeriodType.IPT_Id</param>
        /// <param name="ITE_IRT_Id">InvoiceTemplate.ITE_IRT_Id</param>
        /// <param name="ITE_REP_Id"></param>
        /// <param name="ITE_REP_Id_Specification"></param>
        /// <param name="ITE_IAM_Id">InvoiceTemplate.ITE_IAM_Id</param>
        /// <param name="ITE_PrintFreightBills">InvoiceTemplate.ITE_PrintFreightBills</param>
        /// <returns></returns>
        public bool Save(int OFF_Id, int ITE_ITS_Id, int ITE_IPT_Id, int ITE_IRT_Id, int ITE_REP_Id, int ITE_REP_Id_Specification, int ITE_IAM_Id, bool ITE_PrintFreightBills)
        {

            // An id of 0 for the report type, the two reports or the IAM reference is sent as
            // database NULL through NullIfZeroOrEmpty, so 0 means "none". The scheme and period
            // type ids are sent as they are, so together they pick which template is saved.
            return this.ExecuteNonQuery(
                "k2_ite_save",
                new object[] {
                    "OFF_Id", OFF_Id, 
                    "ITE_ITS_Id", ITE_ITS_Id, 
                    "ITE_IPT_Id", ITE_IPT_Id, 
                    "ITE_IRT_Id", this.NullIfZeroOrEmpty(ITE_IRT_Id),
                    "ITE_REP_Id", this.NullIfZeroOrEmpty(ITE_REP_Id),
                    "ITE_REP_Id_Specification", this.NullIfZeroOrEmpty(ITE_REP_Id_Specification),
                    "ITE_IAM_Id", this.NullIfZeroOrEmpty(ITE_IAM_Id), 
                    "ITE_PrintFreightBills", ITE_PrintFreightBills});
        }
    }    
}
