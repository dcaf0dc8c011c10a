/*
 * Pairs OFF_Id with CUR_Id; both ints stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencyCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CUR_Id { get; set; }
    }
}
