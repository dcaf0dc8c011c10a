namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;

/// <summary>
/// Parameter for getting invoice period exports.
/// </summary>
public class InvoicePeriodExportGetInvoicePeriodExportsParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice period id.
    /// </summary>
    public int INP_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice reminder period exports.
/// </summary>
public class InvoicePeriodExportGetInvoiceReminderPeriodExportsParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice reminder period id.
    /// </summary>
    public int IRO_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice export data.
/// </summary>
public class InvoicePeriodExportGetInvoiceExportDataParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice export selection id.
    /// </summary>
    public int IES_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice export period invoices.
/// </summary>
public class InvoicePeriodExportGetInvoiceExportPeriodInvoicesParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// List of invoice header ids.
    /// </summary>
    public List<int> INH_Ids { get; set; }

    /// <summary>
    /// Invoice period id.
    /// </summary>
    public int INP_Id { get; set; }

    /// <summary>
    /// Invoice export selection id.
    /// </summary>
    public int IES_Id { get; set; }

    /// <summary>
    /// Whether to export already exported invoices.
    /// </summary>
    public bool exportAlreadyExported { get; set; }
}

/// <summary>
/// Parameter for getting invoice reminder export period invoices.
/// </summary>
public class InvoicePeriodExportGetInvoiceReminderExportPeriodInvoicesParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice reminder export id.
    /// </summary>
    public int IRE_Id { get; set; }

    /// <summary>
    /// Invoice reminder period id.
    /// </summary>
    public int IRO_Id { get; set; }

    /// <summary>
    /// Invoice export selection id.
    /// </summary>
    public int IES_Id { get; set; }

    /// <summary>
    /// Whether to export already exported invoices.
    /// </summary>
    public bool exportAlreadyExported { get; set; }
}

/// <summary>
/// Parameter for saving invoice export counter.
/// </summary>
public class InvoicePeriodExportSaveInvoiceExportCounterParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice export type id.
    /// </summary>
    public int IET_Id { get; set; }

    /// <summary>
    /// Invoice export counter.
    /// </summary>
    public int IED_Counter { get; set; }
}

/// <summary>
/// Parameter for saving invoice export log.
/// </summary>
public class InvoicePeriodExportSaveInvoiceExportLogParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice export log id.
    /// </summary>
    public int IEL_Id { get; set; }

    /// <summary>
    /// Invoice period id.
    /// </summary>
    public int IEL_INP_Id { get; set; }

    /// <summary>
    /// Invoice header id.
    /// </summary>
    public int IEL_INH_Id { get; set; }

    /// <summary>
    /// Invoice export selection id.
    /// </summary>
    public int IEL_IES_Id { get; set; }

    /// <summary>
    /// User id.
    /// </summary>
    public int IEL_USR_Id { get; set; }

    /// <summary>
    /// Media plan id.
    /// </summary>
    public int IEL_MPL_Id { get; set; }

    /// <summary>
    /// Log time.
    /// </summary>
    public DateTime IEL_LogTime { get; set; }
}

/// <summary>
/// Parameter for saving invoice reminder export log.
/// </summary>
public class InvoicePeriodExportSaveInvoiceReminderExportLogParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice reminder log id.
    /// </summary>
    public int IRL_Id { get; set; }

    /// <summary>
    /// Invoice reminder period id.
    /// </summary>
    public int IRL_IRO_Id { get; set; }

    /// <summary>
    /// Invoice reminder export id.
    /// </summary>
    public int IRL_IRE_Id { get; set; }

    /// <summary>
    /// Invoice export selection id.
    /// </summary>
    public int IRL_IES_Id { get; set; }

    /// <summary>
    /// User id.
    /// </summary>
    public int IRL_USR_Id { get; set; }

    /// <summary>
    /// Media plan id.
    /// </summary>
    public int IRL_MPL_Id { get; set; }

    /// <summary>
    /// Log time.
    /// </summary>
    public DateTime IRL_LogTime { get; set; }
}

/// <summary>
/// Parameter for getting period information.
/// </summary>
public class InvoicePeriodExportGetPeriodInformationParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice period id.
    /// </summary>
    public int INP_Id { get; set; }
}

/// <summary>
/// Parameter for getting period account.
/// </summary>
public class InvoicePeriodExportGetPeriodAccountParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice period id.
    /// </summary>
    public int INP_Id { get; set; }
}

/// <summary>
/// Parameter for getting specific invoice header information from period.
/// </summary>
public class InvoicePeriodExportGetInvoiceInfoParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice header id.
    /// </summary>
    public int INH_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice header information for CSV export.
/// </summary>
public class InvoicePeriodExportGetInvoiceInfoCSVParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice header id.
    /// </summary>
    public int INH_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice information for Talenom export.
/// </summary>
public class InvoicePeriodExportGetInvoiceInfoTalenomParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice header id.
    /// </summary>
    public int INH_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice information for Visma Business export.
/// </summary>
public class InvoicePeriodExportGetInvoiceInfoVismaBusinessParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice header id.
    /// </summary>
    public int INH_Id { get; set; }

    /// <summary>
    /// Invoice export selection id.
    /// </summary>
    public int IES_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice information for Raindance.
/// </summary>
public class InvoicePeriodExportGetInvoiceInfoRaindanceParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice header id.
    /// </summary>
    public int INH_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice information for Svea.
/// </summary>
public class InvoicePeriodExportGetInvoiceInfoSveaParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice header id.
    /// </summary>
    public int INH_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice information for project summary.
/// </summary>
public class InvoicePeriodExportGetInvoiceInfoProjectSummaryParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice header id.
    /// </summary>
    public int INH_Id { get; set; }
}

/// <summary>
/// Parameter for getting invoice information for SAP.
/// </summary>
public class InvoicePeriodExportGetInvoiceInfoSAPParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Invoice header id.
    /// </summary>
    public int INH_Id { get; set; }

    /// <summary>
    /// Invoice export selection id.
    /// </summary>
    public int IES_Id { get; set; }
}

/// <summary>
/// Parameter for getting all first level economic units.
/// </summary>
public class InvoicePeriodExportGetEu1AllParameter
{
    /// <summary>
    /// Office id.
    /// </summary>
    public int OFF_Id { get; set; }

    /// <summary>
    /// Whether to return only active economic units.
    /// </summary>
    public bool ActiveOnly { get; set; }
}
