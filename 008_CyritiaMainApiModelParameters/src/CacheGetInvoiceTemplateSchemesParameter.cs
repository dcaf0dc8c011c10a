/*
 * Carries an int OFF_Id plus an ITS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceTemplateSchemesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ITS_Ids { get; set; }
    }
}
