/*
 * Plain parameter holder: an OFF_Id and two optional, nullable lists, CHG_Ids and CGM_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetChatGroupMembersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CHG_Ids { get; set; }
        public List<int>? CGM_Ids { get; set; }
    }
}
