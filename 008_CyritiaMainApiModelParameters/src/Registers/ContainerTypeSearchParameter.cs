/*
 * Holds an OFF_Id and an activeOnly flag, defaulting to 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerTypeSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
}
