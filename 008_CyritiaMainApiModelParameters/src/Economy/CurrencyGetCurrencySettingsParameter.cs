/*
 * Pairs OFF_Id with CUR_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencyGetCurrencySettingsParameter
    {
        public int OFF_Id { get; set; }
        public int CUR_Id { get; set; }
    }
}
