/*
 * Carries an OFF_Id together with an FDE_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class FerryDepartureGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int FDE_Id { get; set; }
    }
}
