/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CCT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCorrectionCommentTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CCT_Ids { get; set; }
    }
}
