/*
 * Carries OFF_Id, a PAC_PackageId string and an optional EDT_DuplicateUpdateDays integer that may
 * be null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetOrderByPackageIdParameter
    {
        public int OFF_Id { get; set; }
        public string PAC_PackageId { get; set; }
        public int? EDT_DuplicateUpdateDays { get; set; }
    }
}
