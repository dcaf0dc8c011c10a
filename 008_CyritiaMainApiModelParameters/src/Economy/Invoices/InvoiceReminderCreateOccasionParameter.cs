using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;

/// <summary>
/// Request creating a reminder occasion for a user and region at the given date.
/// </summary>
public class InvoiceReminderCreateOccasionParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    /// <summary>
    /// Not nullable, so an omitted user id binds as 0 rather than failing.
    /// </summary>
    public int USR_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public int REG_Id { get; set; }

    public DateTime IRO_CreateDate { get; set; }


    #endregion
}
