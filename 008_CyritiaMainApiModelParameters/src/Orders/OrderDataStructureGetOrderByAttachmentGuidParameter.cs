/*
 * Holds OFF_Id and a DEA_Guid string, which stays null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetOrderByAttachmentGuidParameter
    {
        public int OFF_Id { get; set; }

        public string DEA_Guid { get; set; }
    }
}
