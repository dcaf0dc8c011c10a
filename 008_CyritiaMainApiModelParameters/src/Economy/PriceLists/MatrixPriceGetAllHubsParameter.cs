/*
 * Holds OFF_Id plus an onlyMain bool that reads false unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class MatrixPriceGetAllHubsParameter
    {
        public int OFF_Id { get; set; }
        public bool onlyMain { get; set; }
    }
}
