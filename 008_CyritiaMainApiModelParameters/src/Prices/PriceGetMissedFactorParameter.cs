/*
 * Holds the integer keys OFF_Id, PCO_Id and PLT_Id in one object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetMissedFactorParameter
    {
        public int OFF_Id { get; set; }
        public int PCO_Id { get; set; }
        public int PLT_Id { get; set; }
    }
}
