/*
 * Holds only an OFF_Id integer, which defaults to 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class EmployeeGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
