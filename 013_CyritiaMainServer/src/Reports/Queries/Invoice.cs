using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Reports.Queries;

namespace Cyritia.Main.Server.Reports.Queries;

public class Invoice(IDatabaseAccess databaseAccess) : IInvoice
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    /// <summary>
    /// Get the data for the report from the input values. The values should be
    /// sufficient to identify a Invoice uniquely.
    /// </summary>
    /// <param name="OFF_Id">Id of the office.</param>
    /// <param name="INH_Id">Id of the Invoice.</param>
    /// <param name="IRT_Id">Id of the Report, so logic can differ for different layouts.</param>
    /// <param name="IncludeAccounting">If the export should include the accounting information.</param>
    /// <param name="IncludeResource">If the export should include resource information.</param>
    [MethodAccess(AOB_AccessObject.InvoiceList, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.Invoices_Customer, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.order_processing, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.InvoiceCreation, ACL_AccessLevel.General)]
    public Header GetInvoiceData(int OFF_Id, int INH_Id, int IRT_Id, bool IncludeAccounting, bool IncludeResource)
    {
        // This call uses a 300-second timeout.
        DataSet ds = _databaseAccess.ExecuteDataSet(
                                                    new ExecuteSettings { TimeoutSeconds = 300 },
                                                "k2_repq_get_invoice_data",
                                                "OFF_Id", OFF_Id,
                                                "INH_Id", INH_Id,
                                                "IRT_Id", IRT_Id,
                                                "IncludeAccounting", IncludeAccounting,
                                                "IncludeResource", IncludeResource);
        return Load(ds, false);
    }

    /// <summary>
    /// Any exception during mapping, including a data row before any header, makes the result null.
    /// </summary>
    private static Header? Load(DataSet ds, bool useOfficeAddressAsRecipient)
    {
        List<Header> hea = new();
        try
        {
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if ((string)dr["Identifier"] == "HEADER")
                    {
                        // Every HEADER row builds its header from the first row of table 0, not
                        // from the current row, and data is always added to the first header only.
                        Header hd = new Header(ds.Tables[0].Rows[0], useOfficeAddressAsRecipient);
                        hea.Add(hd);
                    }
                    else
                    {
                        hea[0].AddData(dr);
                    }
                }
            }
        }
        catch (Exception)
        {
            return null;
        }

        // This throws when no HEADER row exists, because that access is outside the try block.
        return hea[0];
    }
}
