using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceAdminFees;


/// <summary>
/// Request sorting admin fee groups alphabetically; falling picks the direction.
/// </summary>
public class InvoiceAdminFeeGroupChangeOrderAlphaParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'
    public bool falling { get; set; }


    #endregion Attributes
}
