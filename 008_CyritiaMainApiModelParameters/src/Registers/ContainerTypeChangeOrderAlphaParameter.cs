/*
 * Holds an OFF_Id and a falling flag; unassigned, they are 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ContainerTypeChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
