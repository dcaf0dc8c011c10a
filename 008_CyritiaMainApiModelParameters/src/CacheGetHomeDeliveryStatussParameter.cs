/*
 * Carries an int OFF_Id plus an HDS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetHomeDeliveryStatussParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? HDS_Ids { get; set; }
    }
}
