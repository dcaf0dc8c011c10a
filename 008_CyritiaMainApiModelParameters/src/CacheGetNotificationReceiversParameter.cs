/*
 * Carries an int OFF_Id plus a NOE_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetNotificationReceiversParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? NOE_Ids { get; set; }
    }
}
