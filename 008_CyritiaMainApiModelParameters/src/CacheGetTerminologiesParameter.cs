/*
 * Carries an int OFF_Id plus a DTT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTerminologiesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DTT_Ids { get; set; }
    }
}
