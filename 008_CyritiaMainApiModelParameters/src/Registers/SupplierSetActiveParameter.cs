/*
 * Holds an OFF_Id, a SUP_Id and a SUP_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class SupplierSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int SUP_Id { get; set; }

        public bool SUP_Active { get; set; }
    }
}
