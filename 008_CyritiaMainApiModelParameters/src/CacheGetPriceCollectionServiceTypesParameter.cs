/*
 * Holds OFF_Id with optional PLI_Id and PCS_Id, null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceCollectionServiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public int? PLI_Id { get; set; }
        public int? PCS_Id { get; set; }

    }
}
