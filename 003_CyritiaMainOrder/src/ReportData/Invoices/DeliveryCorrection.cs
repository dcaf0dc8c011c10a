/*
 * Wraps one delivery correction for invoice reports, with read-write fields forwarded to its model
 * and a key made of office and correction id. Associate fills InvoiceRow from the delivery
 * header's rows by OFF_Id and INR_Id, and DCO_Amount reports that row's standard price.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class DeliveryCorrection : IKeyProvider
{
    private readonly Cyritia.Main.Model.ReportData.Invoices.DeliveryCorrection _model;

    public DeliveryCorrection(Cyritia.Main.Model.ReportData.Invoices.DeliveryCorrection model)
    {
        _model = model;
        // Key is fixed at construction and does not follow later setter writes to OFF_Id or
        // DCO_Id.
        Key = new Key(OFF_Id, DCO_Id);
    }

    public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
    public int DCO_Id { get => _model.DCO_Id; set => _model.DCO_Id = value; }
    public int INR_Id { get => _model.INR_Id; set => _model.INR_Id = value; }
    public int DCO_DEL_Id { get => _model.DCO_DEL_Id; set => _model.DCO_DEL_Id = value; }
    public int DCO_INR_Id { get => _model.DCO_INR_Id; set => _model.DCO_INR_Id = value; }
    public string DCO_Comment { get => _model.DCO_Comment; set => _model.DCO_Comment = value; }
    public string CRE_Name { get => _model.CRE_Name; set => _model.CRE_Name = value; }
    public string CCT_Name { get => _model.CCT_Name; set => _model.CCT_Name = value; }
    public string CCT_Descr { get => _model.CCT_Descr; set => _model.CCT_Descr = value; }
    public string TAX_Name { get => _model.TAX_Name; set => _model.TAX_Name = value; }
    public string TAX_Code { get => _model.TAX_Code; set => _model.TAX_Code = value; }
    public decimal TAX_TaxRate { get => _model.TAX_TaxRate; set => _model.TAX_TaxRate = value; }

    public decimal DCO_Amount
    {
        get
        {
            // Reads zero until Associate has set InvoiceRow, or when the row lookup gave null.
            if (InvoiceRow == null)
                return decimal.Zero;
            return InvoiceRow.Price_Standard;
        }
    }

    public Row InvoiceRow;
    public Delivery Delivery;

    public Key Key { get; init; }

    public void Associate()
    {
        // Delivery must be assigned before this call, since the lookup reads Delivery.Header.
        InvoiceRow = Delivery.Header.Rows[OFF_Id, INR_Id];
    }
}
