/*
 * Plain parameter holder: an OFF_Id and two optional, nullable lists, FOR_Ids and FOC_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFormControlsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? FOR_Ids { get; set; }
        public List<int>? FOC_Ids { get; set; }
    }
}
