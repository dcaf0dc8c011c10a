/*
 * Carries an int OFF_Id plus a PAY_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPayersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PAY_Ids { get; set; }
    }
}
