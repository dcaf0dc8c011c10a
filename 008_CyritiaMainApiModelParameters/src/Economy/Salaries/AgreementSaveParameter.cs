/*
 * Flat data holder for one SAA record: four int ids, five strings, five decimal factors and three
 * booleans, all publicly settable and none validated.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class AgreementSaveParameter
{
    public int OFF_Id { get; set; }
    public int SAA_Id { get; set; }
    public int SAA_REP_Id { get; set; }
    public int SAA_REP_Id_Specification { get; set; }
    /// <summary>
    /// All five strings are null unless assigned.
    /// </summary>
    public string SAA_Name { get; set; }
    public string SAA_Descr { get; set; }
    public string SAA_PrePayText { get; set; }
    public string SAA_PostPayText { get; set; }
    public string SAA_NoWorkText { get; set; }
    /// <summary>
    /// These decimals are non-nullable, so an omitted value arrives as zero rather than null.
    /// </summary>
    public decimal SAA_MonthHours { get; set; }
    public decimal SAA_OverTimeFactor { get; set; }
    public decimal SAA_UnderTimeFactor { get; set; }
    public decimal SAA_PensionFactor { get; set; }
    public decimal SAA_UnemploymentFactor { get; set; }
    /// <summary>
    /// The booleans default to false when unset.
    /// </summary>
    public bool SAA_BalanceWeekly { get; set; }
    public bool SAA_HourSalaryAgreement { get; set; }
    public bool SAA_AdjustCommission { get; set; }
}
