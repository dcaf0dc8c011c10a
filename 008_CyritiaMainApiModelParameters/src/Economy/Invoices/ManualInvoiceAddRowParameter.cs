/*
 * Describes one manual row for invoice INH_Id: an INI_Id, a description and three decimal values.
 */
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;

public class ManualInvoiceAddRowParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public int INH_Id { get; set; }

    public int INI_Id { get; set; }

    public string IRM_Descr { get; set; }

    /// <summary>
    /// Quantity, price and amount are each taken as sent, and nothing in this class derives one
    /// from another.
    /// </summary>
    public decimal IRM_UnitQuantity { get; set; }

    public decimal IRM_UnitPrice { get; set; }

    public decimal IRM_Amount { get; set; }

    #endregion  
}
