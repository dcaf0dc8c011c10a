/*
 * Holds only OFF_Id, an integer that defaults to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ConsignmentGroupGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
