/*
 * Carries an int OFF_Id plus an SES_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetSupplierBillExportsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? SES_Ids { get; set; }
    }
}
