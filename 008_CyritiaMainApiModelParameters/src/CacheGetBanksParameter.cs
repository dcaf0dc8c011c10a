/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of BAN_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetBanksParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? BAN_Ids { get; set; }
    }
}
