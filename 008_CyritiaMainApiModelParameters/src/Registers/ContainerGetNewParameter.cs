/*
 * Holds only an OFF_Id integer, which is 0 when not set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
