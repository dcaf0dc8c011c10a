/*
 * Plain parameter holder: an OFF_Id and a single CHG_Id, which defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetChatGroupsParameter
    {
        public int OFF_Id { get; set; }
        public int CHG_Id { get; set; }
    }
}
