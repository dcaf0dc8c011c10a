/*
 * Data holder with an int OFF_Id and a list of OfficeIdAndId values that stays null until the
 * caller assigns one.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class AutomaticPaymentGetAutoPaymentCandidateParameter
{
    public int OFF_Id { get; set; }
    public List<Cyritia.Main.Model.OfficeIdAndId> INH_Ids { get; set; }
}
