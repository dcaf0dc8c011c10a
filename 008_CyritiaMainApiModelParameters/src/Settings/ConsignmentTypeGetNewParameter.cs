/*
 * Holds only an OFF_Id, which reads 0 when left unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ConsignmentTypeGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
