/*
 * Carries an int OFF_Id plus an INI_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceItemsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? INI_Ids { get; set; }
    }
}
