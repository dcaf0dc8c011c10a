/*
 * Carries an int OFF_Id plus a NOG_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetNotificationTriggersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? NOG_Ids { get; set; }
    }
}
