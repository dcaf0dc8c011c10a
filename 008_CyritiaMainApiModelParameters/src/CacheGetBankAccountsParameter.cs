/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of BAA_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetBankAccountsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? BAA_Ids { get; set; }
    }
}
