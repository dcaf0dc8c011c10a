/*
 * Holds OFF_Id and CUS_Id as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class CustomerDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
    }
}
