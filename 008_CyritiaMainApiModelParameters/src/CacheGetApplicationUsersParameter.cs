/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of USR_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetApplicationUsersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? USR_Ids { get; set; }
    }
}
