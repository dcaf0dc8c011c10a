using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;

/// <summary>
/// Request listing invoice exports, optionally active ones only.
/// </summary>
public class InvoiceExportSearchParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public bool ActiveOnly { get; set; }

    #endregion  
}
