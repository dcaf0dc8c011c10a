/*
 * Holds an OFF_Id and a SUP_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SupplierCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int SUP_Id { get; set; }
    }
}
