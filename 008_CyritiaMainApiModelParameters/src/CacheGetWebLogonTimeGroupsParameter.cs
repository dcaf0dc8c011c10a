/*
 * Holds OFF_Id and an optional WLG_Id that defaults to null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetWebLogonTimeGroupsParameter
    {
        public int OFF_Id { get; set; }
        public int? WLG_Id { get; set; }

    }
}
