/*
 * Bundles three integer keys with the FreightBill and PackageId strings; a string left unset is
 * null, not empty.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AttachmentsSaveParameter
    {
        public int OFF_Id { get; set; }
        public int DEA_Id { get; set; }
        public int DEL_Id { get; set; }
        public string FreightBill { get; set; }
        public string PackageId { get; set; }
    }
}
