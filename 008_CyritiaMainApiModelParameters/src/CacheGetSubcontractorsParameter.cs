/*
 * Carries an int OFF_Id plus an SCO_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSubcontractorsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SCO_Ids { get; set; }
    }
}
