/*
 * Holds an OFF_Id, a LIT_Id and a LIT_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LooseItemTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int LIT_Id { get; set; }

        public bool LIT_Active { get; set; }
    }
}
