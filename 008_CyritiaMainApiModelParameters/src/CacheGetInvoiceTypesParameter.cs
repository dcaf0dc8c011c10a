/*
 * Carries an int OFF_Id plus an INT_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? INT_Ids { get; set; }
    }
}
