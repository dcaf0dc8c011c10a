/*
 * Carries an OFF_Id and a SUP_Id, both of which read 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SupplierSetDefaultParameter
    {
        public int OFF_Id { get; set; }

        public int SUP_Id { get; set; }
    }
}
