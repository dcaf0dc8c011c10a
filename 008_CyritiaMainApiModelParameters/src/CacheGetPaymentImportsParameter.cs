/*
 * Carries an OFF_Id integer plus a PAI_Ids integer list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPaymentImportsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PAI_Ids { get; set; }
    }
}
