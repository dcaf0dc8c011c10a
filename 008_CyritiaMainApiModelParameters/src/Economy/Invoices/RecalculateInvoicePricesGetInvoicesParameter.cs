/*
 * Carries OFF_Id and INH_Id for fetching invoices. Neither is marked [Required], so an omitted one
 * arrives as 0.
 */
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


public class RecalculateInvoicePricesGetInvoicesParameter
{
    #region Attributes

    public int OFF_Id { get; set; } 

    public int INH_Id { get; set; } 


    #endregion
}
