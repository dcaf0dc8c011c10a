/*
 * Serves correction invoices for one office by wrapping stored procedures. Most methods hand the
 * raw DataSet back to the caller, while invoice rows and invoice orders are mapped into model
 * objects. GetOpenOrCreateInvoicePeriod always asks for the correction invoice period type, and
 * GetRegionForInvoice returns a single integer. The only write, SaveDeliveryCorrectionInvoice,
 * passes on the ExecuteNonQuery result as its success flag. Every method works through the
 * database access object given to the first constructor.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Server.Orders;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Economy.Invoices;

public class CorrectionInvoice : ICorrectionInvoice, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess;
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    public CorrectionInvoice(IDatabaseAccess databaseAccess)
    {
        _databaseAccess = databaseAccess;
    }

    public CorrectionInvoice()
    {
    }

    [MethodAccess(AOB_AccessObject.CorrectionInvoices, ACL_AccessLevel.Read)]
    public DataSet GetAllCreditCommentTypes(int OFF_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_inv_cor_get_all_credit_comment_types",
            "OFF_Id", OFF_Id);
    }

    [MethodAccess(AOB_AccessObject.CorrectionInvoices, ACL_AccessLevel.Read)]
    public DataSet GetAllDeliveries(int OFF_Id, int INH_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_inv_cor_get_all_deliveries",
            "OFF_Id", OFF_Id,
            "INH_Id", INH_Id);
    }

    [MethodAccess(AOB_AccessObject.CorrectionInvoices, ACL_AccessLevel.Read)]
    public DataSet GetCorrectionsForInvoice(int OFF_Id, int INH_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_inv_cor_get_corrections_for_invoice",
            "OFF_Id", OFF_Id,
            "INH_Id", INH_Id);
    }

    [MethodAccess(AOB_AccessObject.CorrectionInvoices, ACL_AccessLevel.Read)]
    public DataSet GetOpenOrCreateInvoicePeriod(int OFF_Id, int REG_Id, int USR_Id, LocalDate? INP_InvoiceFromDate, LocalDate INP_InvoiceUntilDate)
    {
        // The period type is fixed to CorrectionInvoice and cast to int for the procedure. The
        // from-date is nullable and is passed as given, while the until-date is always required.
        // REG_Id is wrapped by NullIfZeroOrEmpty before it is sent.
        return _databaseAccess.ExecuteDataSet("k2_inv_get_open_or_create_invoice_period",
            "OFF_Id", OFF_Id,
            "USR_Id", USR_Id,
            "IPT_Id", (int)IPT_InvoicePeriodType.CorrectionInvoice,
            "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
            "INP_InvoiceFromDate", INP_InvoiceFromDate,
            "INP_InvoiceUntilDate", INP_InvoiceUntilDate);
    }

    [MethodAccess(AOB_AccessObject.CorrectionInvoices, ACL_AccessLevel.Read)]
    public DataSet GetInvoicesWithCorrections(int OFF_Id)
    {
        return _databaseAccess.ExecuteDataSet("k2_inv_cor_get_invoices_with_corrections",
            "OFF_Id", OFF_Id);
    }

    [MethodAccess(AOB_AccessObject.CorrectionInvoices, ACL_AccessLevel.Read)]
    public List<InvoiceRowForCorrection> GetInvoiceRows(int OFF_Id, int INH_Id, bool SpecificOrders)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_inv_cor_get_invoice_rows",
            "OFF_Id", OFF_Id,
            "INH_Id", INH_Id,
            "SpecificOrders", SpecificOrders);
        // When Util.DataSetNothing rejects the result, the method returns null rather than a list.
        // Callers therefore have to handle both null and a possibly empty list.
        if (Util.DataSetNothing(ds))
        {
            return null;
        }
        List<InvoiceRowForCorrection> rows = [];

        foreach (DataRow row in ds.Tables[0].Rows)
        {
            // Each row of the first result table becomes one InvoiceRowForCorrection, in the order
            // the procedure returns them.
            rows.Add(new InvoiceRowForCorrection(row));
        }

        return rows;
    }

    [MethodAccess(AOB_AccessObject.CorrectionInvoices, ACL_AccessLevel.Read)]
    public List<Model.Order.Delivery> GetInvoiceOrders(int OFF_Id, int INH_Id, bool SpecificOrders)
    {
        // There is no null check here, unlike in GetInvoiceRows. Turning the result into
        // deliveries, including an empty result, is left entirely to
        // OrderDataStructure.LoadDeliveries.
        DataSet ds = _databaseAccess.ExecuteDataSet("k2_inv_cor_get_invoice_orders",
            "OFF_Id", OFF_Id,
            "INH_Id", INH_Id,
            "SpecificOrders", SpecificOrders);
        return OrderDataStructure.LoadDeliveries(ds);
    }

    [MethodAccess(AOB_AccessObject.CorrectionInvoices, ACL_AccessLevel.Write)]
    public bool SaveDeliveryCorrectionInvoice(int OFF_Id, int DEL_Id)
    {
        // The boolean ExecuteNonQuery reports is returned unchanged to the caller.
        return _databaseAccess.ExecuteNonQuery("k2_inv_cor_save_delivery_correction_invoice",
            "OFF_Id", OFF_Id,
            "DEL_Id", DEL_Id);
    }

    [MethodAccess(AOB_AccessObject.CorrectionInvoices, ACL_AccessLevel.Read)]
    public int GetRegionForInvoice(int OFF_Id, int INH_Id)
    {
        // The scalar result goes through Util.CheckForNullInteger, and that integer is returned as
        // the invoice's region id.
        return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inv_get_region_for_invoice",
            "OFF_Id", OFF_Id,
            "INH_Id", INH_Id));
    }
}
