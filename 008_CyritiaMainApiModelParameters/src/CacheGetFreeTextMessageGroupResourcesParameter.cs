/*
 * Plain parameter holder: an OFF_Id and a single FMR_Id, which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFreeTextMessageGroupResourcesParameter
    {
        public int OFF_Id { get; set; }
        public int FMR_Id { get; set; }
    }
}
