/*
 * Carries an OFF_Id together with a LIT_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class LooseItemTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int LIT_Id { get; set; }
    }
}
