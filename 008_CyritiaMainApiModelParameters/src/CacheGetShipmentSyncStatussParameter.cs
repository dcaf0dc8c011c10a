/*
 * Carries an int OFF_Id plus an SSS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetShipmentSyncStatussParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SSS_Ids { get; set; }
    }
}
