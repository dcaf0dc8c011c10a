/*
 * Carries an int OFF_Id plus an IEM_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceExportMethodsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? IEM_Ids { get; set; }
    }
}
