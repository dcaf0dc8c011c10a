/*
 * Carries OFF_Id and the seven SER_ integer keys of one record, SER_Id, SER_SHI_Id and five more,
 * each reading 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveShipmenExtraResourceParameter
    {
        public int OFF_Id { get; set; }
        public int SER_Id { get; set; }
        public int SER_SHI_Id { get; set; }
        public int SER_OFF_Id_Resource { get; set; }
        public int SER_EMP_Id { get; set; }
        public int SER_VHC_Id { get; set; }
        public int SER_WSE_Id { get; set; }
        public int SER_SCO_Id { get; set; }
    }
}
