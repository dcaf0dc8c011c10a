/*
 * Carries an int OFF_Id plus a SYS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSystemsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SYS_Ids { get; set; }
    }
}
