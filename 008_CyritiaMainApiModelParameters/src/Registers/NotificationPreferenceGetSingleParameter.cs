/*
 * Holds an OFF_Id and a NOP_Id alongside the same four ints NOP_CUS_Id, NOP_CRE_Id, NOP_CPR_Id and
 * NOP_HSE_Id; all six default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class NotificationPreferenceGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int NOP_Id { get; set; }
        
        public int NOP_CUS_Id { get; set; }
        
        public int NOP_CRE_Id { get; set; }
        
        public int NOP_CPR_Id { get; set; }
        
        public int NOP_HSE_Id { get; set; }
    }
}
