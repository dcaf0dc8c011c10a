/*
 * Holds one reminder fee on an invoice read from a DataRow: the referring invoice number, the
 * amount left to pay, and the fee amount and tax in both currencies. It also holds the tax
 * record's rate, name and code.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model.ReportData.Invoices;


public class ReminderFee
{
    public int OFF_Id;
    public int IRF_Id;
    public int IRF_INH_Id;
    public string INH_InvoiceNo_Referer;
    public decimal IRE_LeftToPay_Standard;
    public decimal IRE_LeftToPay_Customer;
    public string IRT_Name;
    public DateTime IRO_CreateDate;
    public int IRF_TAX_Id;
    public decimal IRF_Amount_Standard;
    public decimal IRF_Amount_Customer;
    public decimal IRF_Tax_Standard;
    public decimal IRF_Tax_Customer;
    public decimal IRF_TaxRate;
    public decimal TAX_TaxRate;
    public string TAX_Name;
    public string TAX_Code;

    /// <summary>
    /// Returns only the standard-currency amount; the customer-currency value is read from its
    /// field.
    /// </summary>
    public decimal IRE_LeftToPay
    {
        get { return IRE_LeftToPay_Standard; }
    }

    public ReminderFee()
    {
    }
    public ReminderFee(DataRow dr)
    {
        Load(dr);
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        IRF_Id = (int)dr["IRF_Id"];
        IRF_INH_Id = (int)dr["IRF_INH_Id"];
        // ToString turns DBNull into an empty string and any other column type into text. The
        // (string) casts for TAX_Name and TAX_Code work differently and throw on DBNull.
        INH_InvoiceNo_Referer = dr["INH_InvoiceNo_Referer"].ToString();
        IRE_LeftToPay_Standard = (decimal)dr["IRE_LeftToPay_Standard"];
        IRE_LeftToPay_Customer = (decimal)dr["IRE_LeftToPay_Customer"];
        IRT_Name = dr["IRT_Name"].ToString();
        // Kept as a DateTime by direct cast, not as a NodaTime date.
        IRO_CreateDate = (DateTime)dr["IRO_CreateDate"];
        IRF_TAX_Id = (int)dr["IRF_TAX_Id"];
        IRF_Amount_Standard = (decimal)dr["IRF_Amount_Standard"];
        IRF_Amount_Customer = (decimal)dr["IRF_Amount_Customer"];
        IRF_Tax_Standard = (decimal)dr["IRF_Tax_Standard"];
        IRF_Tax_Customer = (decimal)dr["IRF_Tax_Customer"];
        IRF_TaxRate = (decimal)dr["IRF_TaxRate"];
        TAX_TaxRate = (decimal)dr["TAX_TaxRate"];
        TAX_Name = (string)dr["TAX_Name"];
        TAX_Code = (string)dr["TAX_Code"];
    }
}
