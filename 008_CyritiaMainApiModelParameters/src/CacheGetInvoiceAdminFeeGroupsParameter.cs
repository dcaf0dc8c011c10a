/*
 * Carries an int OFF_Id plus an IAG_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetInvoiceAdminFeeGroupsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? IAG_Ids { get; set; }
    }
}
