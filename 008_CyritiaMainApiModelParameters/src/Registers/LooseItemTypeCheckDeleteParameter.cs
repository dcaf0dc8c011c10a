/*
 * Holds an OFF_Id and a LIT_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LooseItemTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int LIT_Id { get; set; }
    }
}
