/*
 * Carries OFF_Id, SPI_Id, an SPA_Name string, three decimals and an SPA_UsePercent flag.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Salaries;
public class SalarySaveSPAParameter
{
    public int OFF_Id { get; set; }
    public int SPI_Id { get; set; }
    public string SPA_Name { get; set; }
    public decimal SPA_Hours { get; set; }
    public decimal SPA_Addition { get; set; }
    public decimal SPA_Value { get; set; }
    /// <summary>
    /// Defaults to false, and nothing in this class links it to the decimal values.
    /// </summary>
    public bool SPA_UsePercent { get; set; }
}
