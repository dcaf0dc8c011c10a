/*
 * Carries an OFF_Id and a GLO_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class GeoLocationDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int GLO_Id { get; set; }
    }
}
