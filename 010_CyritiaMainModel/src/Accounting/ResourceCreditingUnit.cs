/*
 * Describes one resource crediting unit: what it is attached to (shipment, add-service, address or
 * price item), which resource gets credited, the RCU_CreditPart share, and ORP_ACC_Id.
 */
namespace Cyritia.Main.Model.Accounting
{
    public class ResourceCreditingUnit
    {
        public int RCU_Id { get; set; }
        public int RCU_RCT_Id { get; set; }
        public int RCU_SHI_Id { get; set; }
        public int RCU_PAS_Id { get; set; }
        public int RCU_ADR_Id { get; set; }
        public int RCU_PIT_Id { get; set; }
        public decimal RCU_CreditPart { get; set; }
        public int RCU_OFF_Id_Resource { get; set; }
        public int RCU_SCO_Id { get; set; }
        public int RCU_EMP_Id { get; set; }
        public int RCU_VHC_Id { get; set; }
        public int ORP_ACC_Id { get; set; }
    }
}
