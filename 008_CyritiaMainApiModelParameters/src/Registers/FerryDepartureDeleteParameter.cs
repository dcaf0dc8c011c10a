/*
 * Carries an OFF_Id and an FDE_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class FerryDepartureDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int FDE_Id { get; set; }
    }
}
