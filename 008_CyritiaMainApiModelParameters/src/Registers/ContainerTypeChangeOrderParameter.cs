/*
 * Holds OFF_Id, COT_Id and an Up flag as settable properties, defaulting to 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerTypeChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int COT_Id { get; set; }
        public bool Up { get; set; }
    }
}
