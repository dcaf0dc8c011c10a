/*
 * Holds an OFF_Id with the four ints NOP_CUS_Id, NOP_CRE_Id, NOP_CPR_Id and NOP_HSE_Id, all 0
 * unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class NotificationPreferenceSearchParameter
    {
        public int OFF_Id { get; set; }
        
        public int NOP_CUS_Id { get; set; }
        
        public int NOP_CRE_Id { get; set; }
        
        public int NOP_CPR_Id { get; set; }
        
        public int NOP_HSE_Id { get; set; }
    }
}
