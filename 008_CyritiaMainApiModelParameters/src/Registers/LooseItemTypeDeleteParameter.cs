/*
 * Carries an OFF_Id and a LIT_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LooseItemTypeDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int LIT_Id { get; set; }
    }
}
