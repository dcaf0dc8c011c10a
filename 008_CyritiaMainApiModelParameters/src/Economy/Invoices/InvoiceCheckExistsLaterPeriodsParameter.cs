using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request asking whether periods later than the given period exist in the office.
/// </summary>
public class InvoiceCheckExistsLaterPeriodsParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int INP_Id { get; set; }

    #endregion
}
