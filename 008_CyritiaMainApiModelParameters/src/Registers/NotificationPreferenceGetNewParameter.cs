/*
 * Holds an OFF_Id plus four ints, NOP_CUS_Id, NOP_CRE_Id, NOP_CPR_Id and NOP_HSE_Id, each reading
 * 0 when not set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class NotificationPreferenceGetNewParameter
    {
        public int OFF_Id { get; set; }
        
        public int NOP_CUS_Id { get; set; }
        
        public int NOP_CRE_Id { get; set; }
        
        public int NOP_CPR_Id { get; set; }
        
        public int NOP_HSE_Id { get; set; }
    }
}
