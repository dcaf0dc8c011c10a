/*
 * Carries an int OFF_Id plus an IES_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceExportsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? IES_Ids { get; set; }
    }
}
