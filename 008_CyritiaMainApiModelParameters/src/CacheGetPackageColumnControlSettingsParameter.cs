/*
 * Carries an int OFF_Id plus two lists, PGS_Ids and PGO_Ids, either of which may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPackageColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PGS_Ids { get; set; }
        public List<int>? PGO_Ids { get; set; }
    }
}
