/*
 * Builds invoice print jobs on top of the shared report base. The public CreateInvoice reads the
 * invoice's report definition through the private overload, which renders the main report and an
 * optional specification report and hands back the freight-bill flag, attachment method and
 * invoice number. It then loads the order deliveries once, renders a freight-bill report for each
 * delivery that has one, and turns the deliveries' attachments into report file attachments with
 * unique suggested file names. CreateTextInvoice renders a single given report for an invoice
 * header. Failures are logged and reported to the user through the optional message box, and the
 * method returns false.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using MessageBox = Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Order.ReportData.Invoices;
using Cyritia.Main.Report;
using ITemplateFactory = Cyritia.Main.Report.Parsers.ITemplateFactory;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using IDeliveryFactory = Cyritia.Main.Order.Data.IDeliveryFactory;
using Delivery = Cyritia.Main.Order.Data.Delivery;

namespace Cyritia.Main.Order.ReportData;

public class Invoice : Report.Report
{
    protected readonly ILoaderFactory _invoicesLoaderFactory;
    protected readonly IReportFileAttachmentFactory _reportFileAttachmentFactory;
    protected readonly IDeliveryFactory _dataOrderDeliveryFactory;

    protected readonly IGlobalData _globalData;

    /// <summary>
    /// Supplies the report definition for an invoice and the per-delivery freight-bill report ids.
    /// </summary>
    protected readonly IInvoice _invoiceDataSource;

    public Invoice(ITemplateFactory templateFactory,
                   ILoaderFactory invoicesLoaderFactory,
                   IReportFileAttachmentFactory reportFileAttachmentFactory,
                   IDeliveryFactory dataOrderDeliveryFactory,
                   IInvoice invoiceDataSource,
                   ICyritiaLogger cyritiaLogger,
                   ICache cache,
                   IGlobalData globalData)
        : base(templateFactory, cyritiaLogger, cache)
    {
        _invoicesLoaderFactory = invoicesLoaderFactory;
        _reportFileAttachmentFactory = reportFileAttachmentFactory;
        _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
        _invoiceDataSource = invoiceDataSource;
        _globalData = globalData;
    }

    /// <summary>
    /// Output target of an invoice; here it only decides, together with the attachment method,
    /// whether delivery attachments are loaded.
    /// </summary>
    public enum InvoiceTargets
    {
        Display = 1,
        Printer = 2,
        PDF = 3,
        Mail = 4
    }

    /// <summary>
    /// The Display method loads attachments for every target, while Print and MailAndPrint load
    /// them only when the target is Mail or Printer. For example, Print with target PDF gives
    /// false. None and any unlisted value give false.
    /// </summary>
    private static bool GetLoadAttachments(IAM_InvoiceAttachmentMethod IAM_Id, InvoiceTargets target)
    {
        switch (IAM_Id)
        {
            case IAM_InvoiceAttachmentMethod.None:
                return false;

            case IAM_InvoiceAttachmentMethod.Display:
                return true;

            case IAM_InvoiceAttachmentMethod.Print:
            case IAM_InvoiceAttachmentMethod.MailAndPrint:
                return target == InvoiceTargets.Mail || target == InvoiceTargets.Printer;

            default:
                return false;
        }
    }

    /// <summary>
    /// Same as the full overload with IRT_Id 0, which is passed on unchanged to the report
    /// definition lookup and the header loader.
    /// </summary>
    public bool CreateInvoice(int OFF_Id, int INH_Id, InvoiceTargets target, IAM_InvoiceAttachmentMethod? IAM_Id)
    {
        return CreateInvoice(OFF_Id, INH_Id, 0, target, IAM_Id);
    }

    /// <summary>
    /// Renders the invoice reports first and then adds freight bills and attachments. It returns
    /// false after showing an error box if the report definition cannot be read or if anything
    /// throws. A non-null IAM_Id overrides the attachment method stored with the report type.
    /// </summary>
    public bool CreateInvoice(int OFF_Id, int INH_Id, int IRT_Id, InvoiceTargets target, IAM_InvoiceAttachmentMethod? IAM_Id)
    {
        try
        {
            // Get Invoice data (Report Type)
            IAM_InvoiceAttachmentMethod IAM_Id_from_report_type;

            List<Delivery>? deliveries = null;

            if (!CreateInvoice(OFF_Id, INH_Id, IRT_Id,
                               out bool printFreightBills,
                               out IAM_Id_from_report_type,
                               out string INH_InvoiceNo))
            {
                _globalData.MessageBox?.Show(TerminologyProvider.GetTerminology("INV_ERR_CreateInvoiceReport") + Environment.NewLine +
                                             TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator"),
                                             TerminologyProvider.GetTerminology("COMMON_CAP_Error"),
                                             MessageBox.MyMessageBoxButton.OK,
                                             MessageBox.MyMessageBoxImage.Error);
                return false;
            }

            // Remember the attachment method for usage in the Report Create template
            base.IAM_Id = IAM_Id ?? IAM_Id_from_report_type;

            // The same override is used here, so the template value and the attachment decision
            // always agree.
            var addAttachments = GetLoadAttachments(IAM_Id ?? IAM_Id_from_report_type, target);

            // Prepare order deliveries and load attachments
            if (printFreightBills || addAttachments)
            {
                // Deliveries are loaded once and shared by the freight-bill step and the
                // attachment step; if neither is needed they stay null and both steps are skipped.
                deliveries = _dataOrderDeliveryFactory.Create().LoadMultiple(OFF_Id, INH_Id);
            }

            // Print freight bills
            if (printFreightBills && deliveries != null)
            {
                CreateFreightBills(OFF_Id, INH_Id, deliveries);
            }

            // Add attachments
            if (addAttachments && deliveries != null)
            {
                // Suggested file names already used for this invoice, so that each attachment gets
                // a distinct name.
                Dictionary<string, bool> existingFilenames = [];

                foreach (var delivery in deliveries)
                {
                    foreach (var attachment in delivery.Attachments)
                    {
                        // The attachment's own flag wins. If it is null, the flag of the file type
                        // is used, and if there is no file type, the office setting for untyped
                        // attachments decides.
                        var includeWithInvoice = attachment.DEA_IncludeWithInvoice ??
                                                 _cache.FileStorageFileTypes.GetSingle(attachment.OFF_Id, attachment.DEA_FFT_Id)?.FFD_IncludeWithInvoice ??
                                                 _cache.Offices.GetSingle(OFF_Id).OFF_InvoiceIncludeUntypedAttachments;

                        if (includeWithInvoice)
                        {
                            // The name is built from the translated attachment word, the invoice
                            // number and the delivery id, plus the cleaned freight bill number
                            // when it is not empty, for example Attachment_1001_55_AB12.
                            var filename = TerminologyProvider.GetTerminology("INV_TXT_Attachment") + "_" + INH_InvoiceNo + "_" + delivery.DEL_Id;
                            var freightbill = GetCleanString(delivery.DEL_FreightBill);
                            if (!string.IsNullOrEmpty(freightbill))
                            {
                                filename += "_" + freightbill;
                            }

                            // A repeated name gets the first free numeric suffix starting at 2. A
                            // second attachment on delivery 55 becomes Attachment_1001_55_AB12_2
                            // and a third becomes _3.
                            if (existingFilenames.ContainsKey(filename))
                            {
                                var fn = 2;
                                while (existingFilenames.ContainsKey(filename + "_" + fn))
                                {
                                    fn++;
                                }
                                filename += "_" + fn;
                            }

                            existingFilenames[filename] = true;

                            var rfa = _reportFileAttachmentFactory.Create();
                            rfa.OFF_Id = attachment.OFF_Id;
                            rfa.FSF_Id = attachment.DEA_FSF_Id;
                            rfa.AttachmentData = attachment.AttachmentData;
                            rfa.FileName = attachment.FSF_OriginalFileName;
                            // The header names the invoice number and the delivery id of the
                            // attachment.
                            rfa.Header = TerminologyProvider.GetTerminology("INV_TXT_Invoice") + " " + INH_InvoiceNo + " " + TerminologyProvider.GetTerminology("INV_TXT_Order") + " " + attachment.DEA_DEL_Id;
                            rfa.SuggestedFileName = filename;

                            Attachments.Add(rfa);
                        }
                    }
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            // Any exception in rendering, loading or building attachments ends here, so
            // attachments added before the failure stay in the Attachments list.
            _cyritiaLogger.LogError(ex);
            _globalData.MessageBox?.Show(TerminologyProvider.GetTerminology("INV_ERR_CreateInvoiceReport") + Environment.NewLine +
                                         TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator"),
                                         TerminologyProvider.GetTerminology("COMMON_CAP_Error"),
                                         MessageBox.MyMessageBoxButton.OK,
                                         MessageBox.MyMessageBoxImage.Error);
            return false;
        }
    }

    /// <summary>
    /// Keeps only letters and digits, so "AB-12 x" becomes "AB12x"; used to make freight bill
    /// numbers fit for file names.
    /// </summary>
    public static string GetCleanString(string str)
    {
        var r = "";
        for (var i = 0; i < str.Length; i++)
        {
            if (Char.IsLetterOrDigit(str[i]))
            {
                r += str[i];
            }
        }
        return r;
    }

    /// <summary>
    /// The header is loaded with IRT_Id 0 and the office-address option. If loading fails, the
    /// report is still rendered with a null header, and the result is whatever CreateReport
    /// returns.
    /// </summary>
    public bool CreateTextInvoice(int OFF_Id, int INH_Id, int REP_Id, bool useOfficeAddressAsRecipient)
    {
        var loader = _invoicesLoaderFactory.Create();

        Header? header = null;
        if (loader.Load(OFF_Id,
                        INH_Id,
                        0,
                        useOfficeAddressAsRecipient, 
                        true, 
                        false))
        {
            header = loader.Header;
        }

        return CreateReport(OFF_Id, REP_Id, header, true);
    }

    /// <summary>
    /// Reads the report definition, renders the reports and hands back the freight-bill flag,
    /// attachment method and invoice number for the public overload. It returns false only when no
    /// definition is found or its fields cannot be read, and then the out values are false and 0.
    /// </summary>
    private bool CreateInvoice(int OFF_Id, int INH_Id, int IRT_Id, out bool printFreightBills, out IAM_InvoiceAttachmentMethod IAM_Id, out string INH_InvoiceNo)
    {
        INH_InvoiceNo = "";

        var loader = _invoicesLoaderFactory.Create();

        Header? header = null;

        // A null result means this invoice has no report definition and nothing is rendered.
        var rPIDTO = _invoiceDataSource.GetReportForInvoice(OFF_Id, INH_Id, IRT_Id);

        if (rPIDTO == null)
        {
            printFreightBills = false;
            IAM_Id = 0;
            return false;
        }

        try
        {
            // The stored attachment method id is cast to the enum; a failure here is logged and
            // treated like a missing definition.
            IAM_Id = (IAM_InvoiceAttachmentMethod)rPIDTO.ITE_IAM_Id;
            printFreightBills = rPIDTO.ITE_PrintFreightBills;               
        }
        catch (Exception ex)
        {
            printFreightBills = false;
            IAM_Id = 0;
            _cyritiaLogger.LogError(ex);
            return false;
        }

        // When the header cannot be loaded, INH_InvoiceNo stays empty and the reports below are
        // still rendered with a null header.
        if (loader.Load(OFF_Id, INH_Id, IRT_Id, false, true, false))
        {
            header = loader.Header;
            INH_InvoiceNo = header.INH_InvoiceNo.ToString();
        }

        // Only the main invoice report is rendered with true as the last argument; the
        // specification and freight-bill reports pass false.
        CreateReport(OFF_Id, rPIDTO.REP_Id, header, true);

        // A specification report id of 0 means there is no specification report.
        if (rPIDTO.REP_Id_Specification != 0)
        {
            CreateReport(OFF_Id, rPIDTO.REP_Id_Specification, header, false);
        }

        return true;
    }

    /// <summary>
    /// Returns false only for an empty delivery list. Otherwise it returns true even if no delivery
    /// has a freight-bill report.
    /// </summary>
    private bool CreateFreightBills(int OFF_Id, int INH_Id, List<Delivery> deliveries)
    {
        if (deliveries.Count == 0)
        {
            return false;
        }

        // Each returned pair maps a delivery id to a report id, and Distinct drops repeated
        // identical pairs before the dictionary is built.
        var reports = _invoiceDataSource.GetReportForFreightBill(OFF_Id,
                                                                 INH_Id,
                                                                 deliveries.Select(d => d.DEL_Id).ToList()
                                                                ).Distinct()
                                                                 .ToDictionary(rep => rep.Item1, rep => rep.Item2);

        // Deliveries without an entry or with a report id of 0 or less get no freight bill; each
        // of the others gets its own report with the delivery as data.
        foreach (var d in deliveries.Where(d => reports.TryGetValue(d.DEL_Id, out var reportId) && reportId > 0))
        {
            CreateReport(OFF_Id,
                         reports[d.DEL_Id],
                         d,
                         false);
        }

        return true;
    }
}
