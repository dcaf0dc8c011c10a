/*
 * Carries OFF_Id, the DEF_ integer keys and a DEF_Name and DEF_Value string pair.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDeliveryExternalFieldParameter
    {
        public int OFF_Id { get; set; }
        public int DEF_Id { get; set; }
        public int DEF_DEL_Id { get; set; }
        public int DEF_SHI_Id { get; set; }
        public int DEF_PAC_Id { get; set; }
        public int DEF_EDT_Id { get; set; }
        /// <summary>
        /// The name and value are free strings; nothing here checks them for null or limits their
        /// length.
        /// </summary>
        public string DEF_Name { get; set; }
        public string DEF_Value { get; set; }
    }
}
