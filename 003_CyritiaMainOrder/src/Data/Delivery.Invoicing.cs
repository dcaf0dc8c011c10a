/*
 * Holds the invoicing, supplier-bill and receipt view of a delivery, along with pending-worker
 * change flags, settings loading, customer-related fields and user-question dispatch. The first
 * invoice, first supplier bill and first receipt are each fetched once and kept in a
 * flag-and-field pair; the receipt pair, together with the draft new receipt, is dropped by
 * ResetReceiptInformation after a receipt is deleted. Most single-value invoice and bill
 * properties read through these cached first items. The multi-value strings are built from
 * deduplicated, date-sorted copies of the invoice and bill lists. Customer reference and project
 * names typed as text are resolved to ids against the current customer's lists.
 */
#nullable disable

using System.Data;
using AsyncAwaitBestPractices;
using NodaTime;
using NodaTime.Extensions;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Server;
using Cyritia.Main.Utility;
using Route = Cyritia.Main.Common.CacheItems.SelectableItems.Route;
using CustomerProject = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerProject;
using CustomerReference = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerReference;
using ExternalDataTransfer = Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataTransfer;
using InternetOrderSetting = Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderSetting;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;

namespace Cyritia.Main.Order.Data;

public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
{
    #region Properties

    #region Invoicing
    /// <summary>
    /// Computes the first invoice once and caches it. The separate loaded flag means a null result
    /// is cached as well, so a delivery without invoices does not query again on each read; nothing
    /// in this part resets the pair.
    /// </summary>
    public DeliveryInvoiceInformation InvoiceInformation
    {
        get
        {
            if (!_firstInvoiceLoaded)
            {
                _firstInvoice = GetFirstInvoiceInformation(null, null, null, null, null);
                _firstInvoiceLoaded = true;
            }
            return _firstInvoice;
        }
    }

    public DeliverySupplierBillInformation SupplierBillInformation
    {
        get
        {
            if (!_firstSupplierBillLoaded)
            {
                _firstSupplierBill = GetFirstSupplierbillInformation(null);
                _firstSupplierBillLoaded = true;
            }
            return _firstSupplierBill;
        }
    }

    /// <summary>
    /// Cached the same way as InvoiceInformation, but ResetReceiptInformation clears this pair so
    /// the next read fetches the receipt again.
    /// </summary>
    public DeliveryReceiptInformation ReceiptInformation
    {
        get
        {
            if (!_firstReceiptLoaded)
            {
                _firstReceipt = GetFirstReceiptInformation(null, null, null, null);
                _firstReceiptLoaded = true;
            }
            return _firstReceipt;
        }
    }

    /// <summary>
    /// Drops the cached first and new receipt, so the next read looks at the changed receipts.
    /// </summary>
    private void ResetReceiptInformation()
    {
        _firstReceiptLoaded = false;
        _firstReceipt = null;
        _newReceipt = null;
    }

    /// <summary>
    /// An existing receipt wins; otherwise one draft receipt is built on first read and reused
    /// until ResetReceiptInformation drops it.
    /// </summary>
    public DeliveryReceiptInformation NewOrExistingReceipt
    {
        get
        {
            if (ReceiptInformation != null) //Existing receipt is always priority
            {
                return ReceiptInformation;
            }
            else if (
                _newReceipt == null
            )
            {
                // The draft wraps a fresh, empty model row, so every field not set below keeps its
                // default.
                _newReceipt = _deliveryReceiptInformationFactory.Create(this, new Model.Order.DeliveryReceiptInformation());

                _newReceipt.OFF_Id = OFF_Id;
                // The amount is taken from the delivery's total including tax at the moment the
                // draft is created; later price changes do not update it while the draft is
                // cached.
                _newReceipt.REC_Amount = DeliveryPrice.SumPriceIncludingTax;
                _newReceipt.REC_PaymentDate = Time.TodayLocalDate;
            }
            return _newReceipt;
        }
    }

    /// <summary>
    /// Removes only the first receipt whose id matches. If none matches, nothing changes and the
    /// cached receipt is kept.
    /// </summary>
    public void DeleteReceipt(int REC_Id)
    {
        foreach (var receipt in _receipts)
        {
            if (receipt.REC_Id == REC_Id)
            {
                // The return straight after Remove is required, because continuing the foreach
                // over a collection that was just modified would invalidate its enumerator.
                _receipts.Remove(receipt);
                ResetReceiptInformation();
                return;
            }
        }
    }

    /// <summary>
    /// Keeps the first invoice met for each invoice number, in the order of _invoices, then sorts
    /// by invoice date. For example, entries numbered 5, 5, 7 give two results, and the first entry
    /// numbered 5 is kept. List.Sort is not stable, so invoices that share a date can come back in
    /// any order.
    /// </summary>
    public List<DeliveryInvoiceInformation> UniqueInvoices
    {
        get
        {
            Dictionary<int, DeliveryInvoiceInformation> uniqueInvoicesDict = [];

            foreach (DeliveryInvoiceInformation invoice in _invoices)
            {
                if (!uniqueInvoicesDict.ContainsKey(invoice.INH_InvoiceNo))
                {
                    uniqueInvoicesDict[invoice.INH_InvoiceNo] = invoice;
                }
            }

            var result = new List<DeliveryInvoiceInformation>(uniqueInvoicesDict.Values);

            result.Sort(
                (DeliveryInvoiceInformation a, DeliveryInvoiceInformation b) =>
                {
                    return DateTime.Compare(a.INH_InvoiceDate.ToDateTime(), b.INH_InvoiceDate.ToDateTime());
                }
            );

            return result;
        }
    }

    /// <summary>
    /// Works like UniqueInvoices but keys on the external invoice number, so invoices with a null
    /// or empty external number are left out entirely.
    /// </summary>
    public List<DeliveryInvoiceInformation> UniqueExternalInvoices
    {
        get
        {
            Dictionary<string, DeliveryInvoiceInformation> uniqueInvoicesDict = [];

            foreach (DeliveryInvoiceInformation invoice in _invoices)
            {
                if (!string.IsNullOrEmpty(invoice.INH_ExternalInvoiceNo) &&
                    !uniqueInvoicesDict.ContainsKey(invoice.INH_ExternalInvoiceNo))
                {
                    uniqueInvoicesDict[invoice.INH_ExternalInvoiceNo] = invoice;
                }
            }

            var result = new List<DeliveryInvoiceInformation>(uniqueInvoicesDict.Values);

            result.Sort(
                (DeliveryInvoiceInformation a, DeliveryInvoiceInformation b) =>
                {
                    return DateTime.Compare(a.INH_InvoiceDate.ToDateTime(), b.INH_InvoiceDate.ToDateTime());
                }
            );

            return result;
        }
    }

    /// <summary>
    /// Deduplicates supplier bills by bill number, keeping the first one seen, and orders them by
    /// bill date. Bills with equal dates have no fixed order.
    /// </summary>
    public List<DeliverySupplierBillInformation> UniqueSupplierBills
    {
        get
        {
            Dictionary<int, DeliverySupplierBillInformation> uniqueBillDict = [];

            foreach (DeliverySupplierBillInformation bill in _supplierBills)
            {
                if (!uniqueBillDict.ContainsKey(bill.SBI_BillNo))
                {
                    uniqueBillDict[bill.SBI_BillNo] = bill;
                }
            }

            var result = new List<DeliverySupplierBillInformation>(uniqueBillDict.Values);

            result.Sort(
                (DeliverySupplierBillInformation a, DeliverySupplierBillInformation b) =>
                {
                    return DateTime.Compare(a.SBI_BillDate.ToDateTime(), b.SBI_BillDate.ToDateTime());
                }
            );

            return result;
        }
    }

    /// <summary>
    /// Re-sorts the unique invoices by date and then by number; OrderBy is stable, so ties are
    /// settled deterministically. Each number is followed by ", ", and the final separator is cut
    /// off. For example, 101 and 102 give "101, 102, ", which becomes "101, 102". With no invoices
    /// the result is "".
    /// </summary>
    public string InvoiceNumbers
    {
        get
        {
            string invoiceNumber = "";
            foreach (DeliveryInvoiceInformation invoiceInformation in UniqueInvoices.OrderBy(i => i.INH_InvoiceDate).ThenBy(i => i.INH_InvoiceNo))
            {
                invoiceNumber += invoiceInformation.INH_InvoiceNo + ", ";
            }
            if (invoiceNumber.Length > 2)
                invoiceNumber = invoiceNumber.Substring(0, invoiceNumber.Length - 2);
            return invoiceNumber;
        }
    }

    /// <summary>
    /// Uses the same ordering and joining as InvoiceNumbers, but outputs the OCR number of each
    /// unique invoice.
    /// </summary>
    public string InvoiceOCRNumbers
    {
        get
        {
            string invoiceOCRNumber = "";
            foreach (var invoiceInformation in UniqueInvoices.OrderBy(i => i.INH_InvoiceDate).ThenBy(i => i.INH_InvoiceNo))
            {
                invoiceOCRNumber += invoiceInformation.INH_OCRNumber + ", ";
            }
            if (invoiceOCRNumber.Length > 2)
                invoiceOCRNumber = invoiceOCRNumber.Substring(0, invoiceOCRNumber.Length - 2);
            return invoiceOCRNumber;
        }
    }

    /// <summary>
    /// Builds "number - date" pairs in date-then-number order, for example "101 - &lt;date&gt;, 102
    /// - &lt;date&gt;", with the trailing separator removed.
    /// </summary>
    public string InvoicesInformation
    {
        get
        {
            string invoicesInformation = "";
            foreach (DeliveryInvoiceInformation invoiceInformation in UniqueInvoices.OrderBy(i => i.INH_InvoiceDate).ThenBy(i => i.INH_InvoiceNo))
            {
                invoicesInformation += invoiceInformation.INH_InvoiceNo + " - " + invoiceInformation.INH_InvoiceDate.ToShortDateString() + ", ";
            }
            if (invoicesInformation.Length > 2)
                invoicesInformation = invoicesInformation.Substring(0, invoicesInformation.Length - 2);
            return invoicesInformation;
        }
    }

    /// <summary>
    /// Shows external numbers but orders by date and then by the internal invoice number. Only
    /// invoices that have an external number appear.
    /// </summary>
    public string InvoicesExternalInformation
    {
        get
        {
            string invoicesInformation = "";
            foreach (DeliveryInvoiceInformation invoiceInformation in UniqueExternalInvoices.OrderBy(i => i.INH_InvoiceDate).ThenBy(i => i.INH_InvoiceNo))
            {
                invoicesInformation += invoiceInformation.INH_ExternalInvoiceNo + " - " + invoiceInformation.INH_InvoiceDate.ToShortDateString() + ", ";
            }
            if (invoicesInformation.Length > 2)
                invoicesInformation = invoicesInformation.Substring(0, invoicesInformation.Length - 2);
            return invoicesInformation;
        }
    }

    /// <summary>
    /// Yields an empty string, or null for the dates, when there is no first invoice.
    /// </summary>
    public string InvoiceNo => InvoiceInformation?.INH_InvoiceNo.ToString() ?? "";
    public DateTime? InvoiceCreateDate => InvoiceInformation?.INH_CreateDate;
    public LocalDate? InvoiceDate => InvoiceInformation?.INH_InvoiceDate;

    /// <summary>
    /// If the office locks orders on invoice status, only the Exported delivery invoice status
    /// counts as closed. Otherwise any receipt closes the order, and failing that the first
    /// invoice's completion flag decides. No invoice means not closed.
    /// </summary>
    public bool InvoiceClosed
    {
        get
        {
            // The office lookup result is dereferenced directly, so OFF_Id must name an office
            // held in the cache.
            if (_cache.Offices.GetSingle(OFF_Id).OFF_LockOrderOnInvoiceStatus)
            {
                return DEL_DIS_Id == DIS_DeliveryInvoiceStatus.Exported;
            }
            else
            {
                if (REC_Id != default)
                {
                    return true;
                }
                if (InvoiceInformation == null)
                {
                    return false;
                }
                return InvoiceInformation.INP_Complete;
            }
        }
    }

    public string BillNo => SupplierBillInformation != null ? SupplierBillInformation.SBI_BillNo.ToString() : "";

    /// <summary>
    /// Unlike the invoice strings, this keeps the order of UniqueSupplierBills, which is by bill
    /// date only.
    /// </summary>
    public string BillNumbers
    {
        get
        {
            string billNumber = "";
            foreach (DeliverySupplierBillInformation billInformation in UniqueSupplierBills)
            {
                billNumber += billInformation.SBI_BillNo + ", ";
            }
            if (billNumber.Length > 2)
                billNumber = billNumber.Substring(0, billNumber.Length - 2);
            return billNumber;
        }
    }

    public string BillsInformation
    {
        get
        {
            string billsInformation = "";
            foreach (DeliverySupplierBillInformation billInformation in UniqueSupplierBills)
            {
                billsInformation += billInformation.SBI_BillNo + " - " + billInformation.SBI_BillDate.ToShortDateString() + ", ";
            }
            if (billsInformation.Length > 2)
                billsInformation = billsInformation.Substring(0, billsInformation.Length - 2);
            return billsInformation;
        }
    }

    public string BillCreateDate => SupplierBillInformation?.SBI_CreateDate.ToShortDateString() ?? "";
    /// <summary>
    /// A delivery with no supplier bill counts as not closed.
    /// </summary>
    public bool SupplierBillClosed => SupplierBillInformation?.SBP_Closed ?? false;

    /// <summary>
    /// Zero means no receipt; InvoiceClosed treats any non-default value as closed.
    /// </summary>
    public int REC_Id => ReceiptInformation?.REC_Id ?? 0;
    public DateTime? REC_CreateDate => ReceiptInformation?.REC_CreateDate;
    #endregion Invoicing

    #region Pending Work
    public bool IgnoreShipmentAddressDateAndTimeChanges { get; set; }

    /// <summary>
    /// The setter raises a change notification only when a different dictionary instance is
    /// assigned. Add and Clear below change the current instance in place and raise nothing.
    /// </summary>
    public Dictionary<PendingWorkerTimerTaskTypes, bool> PendingWorkerTimerTaskTypesChanges
    {
        get { return _pendingWorkerTimerTasksChanges; }
        set
        {
            if (_pendingWorkerTimerTasksChanges != value)
            {
                _pendingWorkerTimerTasksChanges = value;
                OnPropertyChanged(nameof(PendingWorkerTimerTaskTypesChanges));
            }
        }
    }

    /// <summary>
    /// Marks a type as changed. Adding the same type again keeps a single true entry.
    /// </summary>
    public void AddPendingWorkerTimerTaskTypesChange(PendingWorkerTimerTaskTypes type)
    {
        _pendingWorkerTimerTasksChanges[type] = true;
    }

    public void ClearPendingWorkerTimerTaskTypesChanges()
    {
        _pendingWorkerTimerTasksChanges.Clear();
    }

    /// <summary>
    /// Returns only the types whose flag is true, so entries set to false are skipped. The order
    /// follows the dictionary's enumeration.
    /// </summary>
    public List<PendingWorkerTimerTaskTypes> GetPendingWorkerTimerTaskTypesChanges()
    {
        List<PendingWorkerTimerTaskTypes> pendingWorkerTimerTaskTypes = [];

        foreach (PendingWorkerTimerTaskTypes type in _pendingWorkerTimerTasksChanges.Keys)
        {
            if (_pendingWorkerTimerTasksChanges[type])
            {
                pendingWorkerTimerTaskTypes.Add(type);
            }
        }
        return pendingWorkerTimerTaskTypes;
    }
    #endregion Pending work

    #region Settings
    /// <summary>
    /// Each LoadSettings overload hands the settings to _settings and then rebuilds every
    /// shipment's extra resources, so existing shipments reflect the newly loaded settings.
    /// </summary>
    public void LoadSettings(ExternalDataTransfer externalDataTransfer)
    {
        _settings.LoadSettings(externalDataTransfer);
        CreateShipmentExtraResources();
    }

    public void LoadSettings(Office office)
    {
        _settings.LoadSettings(office);
        CreateShipmentExtraResources();
    }

    public void LoadSettings(OrderSetting orderSetting)
    {
        _settings.LoadSettings(orderSetting);
        CreateShipmentExtraResources();
    }

    public void LoadSettings(OrderCheckSettings orderCheckSetting)
    {
        _settings.LoadSettings(orderCheckSetting);
        CreateShipmentExtraResources();
    }

    public void LoadSettings(InternetOrderSetting internetOrderSetting)
    {
        _settings.LoadSettings(internetOrderSetting);
        CreateShipmentExtraResources();
    }

    /// <summary>
    /// Gives every shipment its extra-resource list, as a new shipment gets it.
    /// </summary>
    private void CreateShipmentExtraResources()
    {
        foreach (Shipment shi in Shipments)
        {
            shi.CreateExtraResources();
        }
    }

    #endregion Settings

    /// <summary>
    /// These setters assign and notify only when the value actually differs, so setting the same
    /// value twice raises a single change.
    /// </summary>
    public LocalDate? ManualOrderDate
    {
        get { return _manualOrderDate; }
        set
        {
            if (_manualOrderDate != value)
            {
                _manualOrderDate = value;
                OnPropertyChanged(nameof(ManualOrderDate));
            }
        }
    }

    public string CustomerCode
    {
        get { return _customerCode; }
        set
        {
            if (_customerCode != value)
            {
                _customerCode = value;
                OnPropertyChanged(nameof(CustomerCode));
            }
        }
    }

    public string CustomerName
    {
        get { return _customerName; }
        set
        {
            if (_customerName != value)
            {
                _customerName = value;
                OnPropertyChanged(nameof(CustomerName));
            }
        }
    }

    public string CustomerPhone1
    {
        get { return _customerPhone1; }
        set
        {
            if (_customerPhone1 != value)
            {
                _customerPhone1 = value;
                OnPropertyChanged(nameof(CustomerPhone1));
            }
        }
    }

    /// <summary>
    /// Besides notifying, this marks the delivery as changed and raises CRE_Name too, then maps the
    /// text to a reference id.
    /// </summary>
    public string CustomerReferenceName
    {
        get
        {
            return _customerReferenceName;
        }
        set
        {
            if (_customerReferenceName != value)
            {
                _customerReferenceName = value;
                DataChanged = true;
                OnPropertyChanged(nameof(CustomerReferenceName));
                OnPropertyChanged(nameof(CRE_Name));
                SetCustomerReferenceIdFromText();
            }
        }
    }

    /// <summary>
    /// With no customer, the id is left as it is. Empty text clears it to 0. If the current id's
    /// cached name already equals the text, it is kept. Otherwise the first active reference with
    /// that name is chosen, then any reference with that name, and finally 0. Example: references 3
    /// (inactive) and 8 (active) are both named "A"; typing "A" with id 0 picks 8, but if the id
    /// was already 3 it stays 3.
    /// </summary>
    private void SetCustomerReferenceIdFromText()
    {
        if (Customer == null)
            return;

        if (string.IsNullOrEmpty(_customerReferenceName))
        {
            DEL_CRE_Id = 0;
            return;
        }

        // This check stops a deliberately chosen inactive or duplicate-named reference from being
        // swapped for another one with the same name.
        if (DEL_CRE_Id != 0 && _customerReferenceName == _cache.CustomerReferences.GetSingle(OFF_Id, DEL_CRE_Id, true).CRE_Name)
            return;

        foreach (CustomerReference customerReference in Customer.CustomerReferences)
        {
            if (customerReference.CRE_Name == _customerReferenceName && customerReference.Active)
            {
                DEL_CRE_Id = customerReference.CRE_Id;
                return;
            }
        }

        foreach (CustomerReference customerReference in Customer.CustomerReferences)
        {
            if (customerReference.CRE_Name == _customerReferenceName)
            {
                DEL_CRE_Id = customerReference.CRE_Id;
                return;
            }
        }

        DEL_CRE_Id = 0;
    }

    public string CustomerProjectName
    {
        get
        {
            return _customerProjectName;
        }
        set
        {
            if (_customerProjectName != value)
            {
                _customerProjectName = value;
                DataChanged = true;
                OnPropertyChanged(nameof(CustomerProjectName));
                OnPropertyChanged(nameof(CPR_Name));
                SetCustomerProjectIdFromText();
            }
        }
    }

    /// <summary>
    /// Same resolution as for references, but without any preference for active projects: the first
    /// project whose name matches wins, otherwise the id becomes 0.
    /// </summary>
    private void SetCustomerProjectIdFromText()
    {
        if (Customer == null)
            return;

        if (string.IsNullOrEmpty(_customerProjectName))
        {
            DEL_CPR_Id = 0;
            return;
        }

        if (DEL_CPR_Id != 0 && _customerProjectName == _cache.CustomerProjects.GetSingle(OFF_Id, DEL_CPR_Id, true).CPR_Name)
            return;

        foreach (CustomerProject customerProject in Customer.CustomerProjects)
        {
            if (customerProject.CPR_Name == _customerProjectName)
            {
                DEL_CPR_Id = customerProject.CPR_Id;
                return;
            }
        }

        DEL_CPR_Id = 0;
    }

    public string ReferenceCustomerCode
    {
        get { return _referenceCustomerCode; }
        set
        {
            if (_referenceCustomerCode != value)
            {
                _referenceCustomerCode = value;
                OnPropertyChanged(nameof(ReferenceCustomerCode));
            }
        }
    }

    public string ReferenceCustomerName
    {
        get { return _referenceCustomerName; }
        set
        {
            if (_referenceCustomerName != value)
            {
                _referenceCustomerName = value;
                OnPropertyChanged(nameof(ReferenceCustomerName));
            }
        }
    }

    public List<HomeDeliveryInformation> HomeDeliveryInformationLogs
    {
        get
        {
            return _homeDeliveryInformationLogs;
        }
    }

    public DeliveryCustomsInformation CustomsInformation { get; set; }

    public bool NewCopy
    {
        get { return _newCopy; }
    }

    /// <summary>
    /// Wraps the single question in a list. Any exception is logged and counts as a "no" answer.
    /// </summary>
    public bool OnUserQuestion(UserQuestion question)
    {
        try
        {
            return OnUserQuestion([question]);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            return false;
        }
    }

    /// <summary>
    /// Builds a question from its type and optional extra text, then delegates.
    /// </summary>
    public bool OnUserQuestion(UserQuestion.QuestionTypes question, string extraMessage = "")
    {
        return OnUserQuestion(new UserQuestion { QuestionType = question, Extra = extraMessage });
    }

    /// <summary>
    /// Returns true, meaning proceed, when no question handler is attached or the list is empty.
    /// Otherwise each question gets its terminology and type applied and the handler's answer is
    /// returned. A null list throws at Count, which is caught, logged and returns false.
    /// </summary>
    public bool OnUserQuestion(List<UserQuestion> questions)
    {
        try
        {
            if (UserQuestion == null || questions.Count == 0)
            {
                return true;
            }

            foreach (UserQuestion question in questions)
            {
                ApplyUserQuestionTerminologyAndType(question);
            }

            return UserQuestion?.ShowUserQuestions(questions) ?? false;
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            return false;
        }
    }

    /// <summary>
    /// Prefixes the quoted field name with the check or uncheck terminology. For example, true with
    /// "Weight" gives the check text followed by " \"Weight\"".
    /// </summary>
    private static string GetRadioButtonText(bool suggestedValue, string fieldName) =>
        (suggestedValue ? TerminologyProvider.GetTerminology("ORD_TXT_Check") : TerminologyProvider.GetTerminology("ORD_TXT_Uncheck")) +
        " \"" + fieldName + "\"";

    #endregion Properties
}
