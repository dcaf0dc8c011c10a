/*
 * Holds OFF_Id with optional PLI_Id and PCR_Id, null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceCollectionProductsParameter
    {
        public int OFF_Id { get; set; }
        public int? PLI_Id { get; set; }
        public int? PCR_Id { get; set; }

    }
}
