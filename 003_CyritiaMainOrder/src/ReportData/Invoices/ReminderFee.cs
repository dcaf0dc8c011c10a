/*
 * Wraps a reminder-fee model for invoice reports. Its properties read and write the model's fields
 * directly. IKeyProvider is met by a Key built from OFF_Id and IRF_Id when the object is
 * constructed. The Header link is a separate field that the constructor leaves null.
 */
using System;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class ReminderFee : IKeyProvider
{
    private readonly Cyritia.Main.Model.ReportData.Invoices.ReminderFee _model;

    /// <summary>
    /// Optional link to the owning header. It is not set here, so it stays null until other code
    /// assigns it.
    /// </summary>
    public Header? Header;

    public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
    public int IRF_Id { get => _model.IRF_Id; set => _model.IRF_Id = value; }
    public int IRF_INH_Id { get => _model.IRF_INH_Id; set => _model.IRF_INH_Id = value; }
    public string? INH_InvoiceNo_Referer { get => _model.INH_InvoiceNo_Referer; set => _model.INH_InvoiceNo_Referer = value; }
    public decimal IRE_LeftToPay_Standard { get => _model.IRE_LeftToPay_Standard; set => _model.IRE_LeftToPay_Standard = value; }
    public decimal IRE_LeftToPay_Customer { get => _model.IRE_LeftToPay_Customer; set => _model.IRE_LeftToPay_Customer = value; }
    /// <summary>
    /// Read-only alias that returns the standard amount and never IRE_LeftToPay_Customer.
    /// </summary>
    public decimal IRE_LeftToPay { get => IRE_LeftToPay_Standard; }
    public string IRT_Name { get => _model.IRT_Name; set => _model.IRT_Name = value; }
    public DateTime IRO_CreateDate { get => _model.IRO_CreateDate; set => _model.IRO_CreateDate = value; }
    public int IRF_TAX_Id { get => _model.IRF_TAX_Id; set => _model.IRF_TAX_Id = value; }
    public decimal IRF_Amount_Standard { get => _model.IRF_Amount_Standard; set => _model.IRF_Amount_Standard = value; }
    public decimal IRF_Amount_Customer { get => _model.IRF_Amount_Customer; set => _model.IRF_Amount_Customer = value; }
    public decimal IRF_Tax_Standard { get => _model.IRF_Tax_Standard; set => _model.IRF_Tax_Standard = value; }
    public decimal IRF_Tax_Customer { get => _model.IRF_Tax_Customer; set => _model.IRF_Tax_Customer = value; }
    public decimal IRF_TaxRate { get => _model.IRF_TaxRate; set => _model.IRF_TaxRate = value; }
    public decimal TAX_TaxRate { get => _model.TAX_TaxRate; set => _model.TAX_TaxRate = value; }
    public string TAX_Name { get => _model.TAX_Name; set => _model.TAX_Name = value; }
    public string TAX_Code { get => _model.TAX_Code; set => _model.TAX_Code = value; }

    public ReminderFee(Cyritia.Main.Model.ReportData.Invoices.ReminderFee model)
    {
        _model = model;
        // The Key is taken from the model's values at construction. Setting OFF_Id or IRF_Id later
        // changes the model but not the Key.
        Key = new Key(OFF_Id, IRF_Id);
    }
    /// <summary>
    /// The init accessor lets an object initializer replace the Key set by the constructor.
    /// </summary>
    public Key Key { get; init; }
}
