/*
 * Carries OFF_Id, the currency ids CUR_Id_From and CUR_Id_To, a NodaTime LocalDate CurrencyDate,
 * and a decimal ValueFrom that defaults to zero.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencyApplyExchangeParameter
    {
        public int OFF_Id { get; set; }
        public int CUR_Id_From { get; set; }
        public int CUR_Id_To { get; set; }
        public LocalDate CurrencyDate { get; set; }
        public decimal ValueFrom { get; set; }
    }
}
