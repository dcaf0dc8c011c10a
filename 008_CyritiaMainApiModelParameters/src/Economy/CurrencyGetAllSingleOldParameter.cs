/*
 * Pairs OFF_Id with CUR_Id; unset ints keep their zero default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class CurrencyGetAllSingleOldParameter
    {
        public int OFF_Id { get; set; }
        public int CUR_Id { get; set; }
    }
}
