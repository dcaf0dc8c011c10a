/*
 * Carries an int OFF_Id plus an IMO_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoicingModesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? IMO_Ids { get; set; }
    }
}
