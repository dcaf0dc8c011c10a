/*
 * Carries an OFF_Id integer plus ARG_Ids and ARE_Ids integer lists, either of which may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAccountsReceivablesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ARG_Ids { get; set; }
        public List<int>? ARE_Ids { get; set; }
    }
}
