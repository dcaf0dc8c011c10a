/*
 * Request shapes for two related records: templates, mostly keyed by ITE_Id, and template schemes,
 * keyed by ITS_Id, plus lookups that pair ITS_Id with IPT_Id. Every class starts with OFF_Id and
 * ends with ParentId_Transport. The operations mirror the admin-fee shapes: reorder by an up flag
 * or by ItemId, check delete, delete, list, single fetch, set active, default and name, and save.
 * All properties are plain settable values with no validation, so ints left unset are 0, bools
 * false and strings null.
 */
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceTemplates
{
    public class InvoiceTemplateSetNameParameter
    {
        public int OFF_Id { get; set; }
        public int ITE_Id { get; set; }
        public string ITE_Name { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// Carries two ITS_Id values and one IPT_Id. Nothing here stops ITS_Id_From and ITS_Id_To from
    /// being equal, or either from being 0.
    /// </summary>
    public class InvoiceTemplateCopySingleParameter
    {
        public int OFF_Id { get; set; }
        public int IPT_Id { get; set; }
        public int ITS_Id_From { get; set; }
        public int ITS_Id_To { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// Keyed by IPT_Id, not ITE_Id, unlike the single-template shapes for setting active, default
    /// and name or deleting.
    /// </summary>
    public class InvoiceTemplateGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int IPT_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int ITE_Id { get; set; }
        public bool ITE_Active { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int ITE_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// Same fields as the reminder-template lookup further down; both select by the pair of ITS_Id
    /// and IPT_Id.
    /// </summary>
    public class InvoiceTemplateGetSingleBySchemeAndPeriodTypeParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public int IPT_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int ItemId { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int ITE_Id { get; set; }
        /// <summary>
        /// up is a bool with no third state, so when omitted it is sent as false.
        /// </summary>
        public bool up { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ITE_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ITE_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateGetReminderTemplatesBySchemeAndPeriodTypeParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public int IPT_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// Needs no record id, only OFF_Id and ParentId_Transport, like the scheme reports shape at the
    /// end of the file.
    /// </summary>
    public class InvoiceTemplateGetAllReportsParameter
    {
        public int OFF_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// Has no ITE_Id of its own. The template is described by six ITE_ ints and one bool, so a save
    /// with every id left at 0 can be sent as is.
    /// </summary>
    public class InvoiceTemplateSaveParameter
    {
        public int OFF_Id { get; set; }
        public int ITE_ITS_Id { get; set; }
        public int ITE_IPT_Id { get; set; }
        public int ITE_IRT_Id { get; set; }
        public int ITE_REP_Id { get; set; }
        public int ITE_REP_Id_Specification { get; set; }
        public int ITE_IAM_Id { get; set; }
        public bool ITE_PrintFreightBills { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSchemeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int ItemId { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSchemeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public bool up { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// The only drag-style reorder: it names the moved scheme and the target scheme by two ITS_Id
    /// values, not by an up flag or ItemId. Equal values are not rejected here.
    /// </summary>
    public class InvoiceTemplateSchemeChangeOrderDragParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id_Move { get; set; }
        public int ITS_Id_Target { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSchemeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSchemeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSchemeGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int NoUse { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSchemeGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSchemeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public bool ITS_Active { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSchemeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceTemplateSchemeSetNameParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public string ITS_Name { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// Unlike the template save above, this scheme save carries its own ITS_Id, alongside
    /// ITS_REP_Id, a name and a description.
    /// </summary>
    public class InvoiceTemplateSchemeSaveParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public int ITS_REP_Id { get; set; }
        public string ITS_Name { get; set; }
        public string ITS_Descr { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// Same fields as the scheme single-fetch, check-delete and delete shapes: OFF_Id, ITS_Id and
    /// ParentId_Transport.
    /// </summary>
    public class InvoiceTemplateSchemeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int ITS_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// The last shape in the file, identical in fields to the template reports request.
    /// </summary>
    public class InvoiceTemplateSchemeGetAllReportsParameter
    {
        public int OFF_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
