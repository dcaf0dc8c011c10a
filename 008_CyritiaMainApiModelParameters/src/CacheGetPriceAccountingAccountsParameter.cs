/*
 * Carries three settable integer properties, OFF_Id, PAG_Id and PAA_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceAccountingAccountsParameter
    {
        public int OFF_Id { get; set; }
        public int PAG_Id { get; set; }
        public int PAA_Id { get; set; }
    }
}
