using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;



namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Period search; region and period type ids are unmarked, so omitted ones bind as 0.
/// </summary>
public class InvoicePeriodSearchParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public int REG_Id { get; set; }

    public int IPT_Id { get; set; }

    /// <summary>
    /// When true, narrows the search to the latest periods.
    /// </summary>
    public bool LatestOnly { get; set; }

    #endregion
}
