/*
 * Pairs OFF_Id with BAT_Id; unset ints keep their zero default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class BillAdditionTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int BAT_Id { get; set; }
    }
}
