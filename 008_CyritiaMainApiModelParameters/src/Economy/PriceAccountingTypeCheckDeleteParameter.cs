/*
 * Pairs OFF_Id with PAE_Id; both ints stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PriceAccountingTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PAE_Id { get; set; }
    }
}
