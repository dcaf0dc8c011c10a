/*
 * Carries an int OFF_Id plus a NOS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetNotificationStatussParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? NOS_Ids { get; set; }
    }
}
