/*
 * Holds OFF_Id, CON_Id and an Up flag as settable properties, defaulting to 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int CON_Id { get; set; }
        public bool Up { get; set; }
    }
}
