/*
 * Pairs OFF_Id with CUR_Id in a plain settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencyDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CUR_Id { get; set; }
    }
}
