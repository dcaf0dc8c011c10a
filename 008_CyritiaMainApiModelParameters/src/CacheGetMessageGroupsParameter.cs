/*
 * Carries an int OFF_Id plus a MEG_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetMessageGroupsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? MEG_Ids { get; set; }
    }
}
