/*
 * Flat data holder for one SPI record: five int ids, an info string, agreement figures, hour and
 * fee figures, bonus and component values, and gross, tax and net totals. Every figure is a
 * non-nullable decimal, so unset ones arrive as zero, and nothing in the class computes or checks
 * how the totals relate to each other.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalarySaveSPIParameter
{
    public int OFF_Id { get; set; }

    public int SPI_Id { get; set; }
    public int SPI_SAP_Id { get; set; }
    public int SPI_EMP_Id { get; set; }
    public int SPI_SAA_Id { get; set; }
    /// <summary>
    /// Null until assigned.
    /// </summary>
    public string SPI_Info { get; set; }

    /// <summary>
    /// The agreement name and factors are stored on the SPI record itself, alongside SPI_SAA_Id.
    /// </summary>
    public string SPI_AgreementName { get; set; }
    public decimal SPI_AgreementMonthHours { get; set; }
    public decimal SPI_AgreementOverTimeFactor { get; set; }
    public decimal SPI_AgreementUnderTimeFactor { get; set; }
    public decimal SPI_AgreementPensionFactor { get; set; }
    public decimal SPI_AgreementUnemploymentFactor { get; set; }

    /// <summary>
    /// Hour, income, overtime and fee figures; SPI_DeliveryCount is a decimal here as well, not an
    /// int.
    /// </summary>
    public decimal SPI_MaxNormalHours { get; set; }
    public decimal SPI_GenIncome { get; set; }
    public decimal SPI_DeliveryCount { get; set; }
    public decimal SPI_HourSalary { get; set; }
    public decimal SPI_BaseSalary { get; set; }
    public decimal SPI_BalancedOverTime { get; set; }
    public decimal SPI_BalancedUnderTime { get; set; }
    public decimal SPI_OverTimeValue { get; set; }
    public decimal SPI_UnderTimeValue { get; set; }
    public decimal SPI_PensionFee { get; set; }
    public decimal SPI_UnemploymentFee { get; set; }

    /// <summary>
    /// Bonus and component values are kept as separate fields.
    /// </summary>
    public decimal SPI_BonusCompensation { get; set; }
    public decimal SPI_BonusCompHours { get; set; }
    public decimal SPI_BonusCompValue { get; set; }
    public decimal SPI_WorkTypesValue { get; set; }
    public decimal SPI_AddTimeValue { get; set; }
    public decimal SPI_CommissionValue { get; set; }
    public decimal SPI_ProgressiveTaxValue { get; set; }

    /// <summary>
    /// Totals are plain stored values, so setting one does not update the others.
    /// </summary>
    public decimal SPI_GrossSalary { get; set; }
    public decimal SPI_TaxAdjustment { get; set; }
    public decimal SPI_NetSalary { get; set; }
}
