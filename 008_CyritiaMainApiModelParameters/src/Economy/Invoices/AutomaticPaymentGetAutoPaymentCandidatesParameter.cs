/*
 * Data holder carrying two ints, OFF_Id and INP_Id, with no logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class AutomaticPaymentGetAutoPaymentCandidatesParameter
{
    public int OFF_Id { get; set; }
    public int INP_Id { get; set; }
}
