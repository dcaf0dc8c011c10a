/*
 * Carries an OFF_Id and a SUP_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SupplierDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int SUP_Id { get; set; }
    }
}
