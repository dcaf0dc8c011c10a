/*
 * Carries an int OFF_Id plus an INS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceNumberSeriessParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? INS_Ids { get; set; }
    }
}
