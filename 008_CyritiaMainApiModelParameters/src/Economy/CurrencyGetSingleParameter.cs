/*
 * Pairs OFF_Id with CUR_Id; both are plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencyGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int CUR_Id { get; set; }
    }
}
