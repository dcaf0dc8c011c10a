/*
 * Flat data holder for one SWS record: four int ids, three decimal factors, four int day counts
 * and intervals, and five booleans, with no logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementSaveWorktypeSalaryParameter
{
    public int OFF_Id { get; set; }
    public int SWS_Id { get; set; }
    public int SWS_SAA_Id { get; set; }
    public int SWS_WOT_Id { get; set; }
    public decimal SWS_SalaryFactor { get; set; }
    /// <summary>
    /// Day counts and intervals are ints while the factors are decimals, and all of them are zero
    /// when unset.
    /// </summary>
    public int SWS_PrePayDays { get; set; }
    public int SWS_PayDays { get; set; }
    public decimal SWS_PrePayFactor { get; set; }
    public decimal SWS_PostPayFactor { get; set; }
    public int SWS_MinPrePayInterval { get; set; }
    public int SWS_MinPayDaysInterval { get; set; }
    /// <summary>
    /// Five independent flags, each false by default; this class enforces no combination of them.
    /// </summary>
    public bool SWS_CalPreDays { get; set; }
    public bool SWS_CalPayDays { get; set; }
    public bool SWS_CalMinPre { get; set; }
    public bool SWS_CalMinPay { get; set; }
    public bool SWS_UseSessionTimes { get; set; }
}
