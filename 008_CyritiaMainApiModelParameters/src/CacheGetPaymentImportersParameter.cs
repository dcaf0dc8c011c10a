/*
 * Carries an int OFF_Id plus a PIM_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPaymentImportersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? PIM_Ids { get; set; }
    }
}
