using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request creating reminders in an occasion; Days and recreateExisting control the run.
/// </summary>
public class InvoiceReminderCreateReminderParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public int IRO_Id { get; set; }

    public int IRT_Id { get; set; }

    public int REG_Id { get; set; }

    public int Days { get; set; }

    /// <summary>
    /// When true, reminders that already exist are created again.
    /// </summary>
    public bool recreateExisting { get; set; }


    #endregion
}
