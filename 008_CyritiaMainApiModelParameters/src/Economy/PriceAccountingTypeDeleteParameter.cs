/*
 * Pairs OFF_Id with PAE_Id in a plain settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PriceAccountingTypeDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int PAE_Id { get; set; }
    }
}
