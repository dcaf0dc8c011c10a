/*
 * Request shapes for managing invoice admin fees: reordering, delete check and delete, listing,
 * single fetch, and setting active, default and name. Every class carries OFF_Id and
 * ParentId_Transport. Most add IAF_Id, while the listing is keyed by IAG_Id and the alphabetical
 * reorder by a generic ItemId.
 */
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceAdminFees
{
    public class InvoiceAdminFeeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int ItemId { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// up is a plain bool with no unset state; when omitted it is sent as false.
    /// </summary>
    public class InvoiceAdminFeeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int IAF_Id { get; set; }
        public bool up { get; set; }
        public int ParentId_Transport { get; set; }
    }

    /// <summary>
    /// Same fields as the delete shape below, so one request's values map onto the other field for
    /// field.
    /// </summary>
    public class InvoiceAdminFeeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int IAF_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceAdminFeeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int IAF_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceAdminFeeGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int IAG_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceAdminFeeGetAllSingleParameter
    {
        public int OFF_Id { get; set; }
        public int IAF_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceAdminFeeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int IAF_Id { get; set; }
        /// <summary>
        /// IAF_Active defaults to false, so an omitted value cannot be told apart from an explicit
        /// false.
        /// </summary>
        public bool IAF_Active { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceAdminFeeSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int IAF_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }

    public class InvoiceAdminFeeSetNameParameter
    {
        public int OFF_Id { get; set; }
        public int IAF_Id { get; set; }
        /// <summary>
        /// IAF_Name is null unless set, and nothing here trims it or limits its length.
        /// </summary>
        public string IAF_Name { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
