using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request listing period types, optionally active ones only.
/// </summary>
public class InvoicePeriodTypeSearchParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public bool activeOnly { get; set; }


    #endregion Attributes

}
