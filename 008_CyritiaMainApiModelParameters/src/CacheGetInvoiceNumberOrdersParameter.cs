/*
 * Carries an int OFF_Id plus an INU_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceNumberOrdersParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? INU_Ids { get; set; }
    }
}
