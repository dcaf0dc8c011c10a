/*
 * Carries three settable integer properties, OFF_Id, CUR_Id_From and CRA_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCurrencyRatesParameter
    {
        public int OFF_Id { get; set; }
        public int CUR_Id_From { get; set; }
        public int CRA_Id { get; set; }
    }
}
