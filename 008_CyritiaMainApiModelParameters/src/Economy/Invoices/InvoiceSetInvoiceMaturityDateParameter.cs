using System.ComponentModel.DataAnnotations;
using NodaTime;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request setting the maturity date of one invoice; the date is a NodaTime LocalDate with no time
/// part.
/// </summary>
public class InvoiceSetInvoiceMaturityDateParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int INH_Id { get; set; }

    /// <summary>
    /// The property type is non-nullable, so an omitted date binds as the LocalDate default.
    /// </summary>
    [NullableLocalDate]
    public LocalDate INH_MaturityDate { get; set; }

    #endregion
}
