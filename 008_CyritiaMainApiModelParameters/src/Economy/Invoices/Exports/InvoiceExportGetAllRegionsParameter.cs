using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;

/// <summary>
/// Request for all export regions of the office.
/// </summary>
public class InvoiceExportGetAllRegionsParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'


    #endregion  
}
