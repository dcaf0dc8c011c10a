/*
 * Carries an int OFF_Id plus a WSS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetWebStyleSheetsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? WSS_Ids { get; set; }
    }
}
