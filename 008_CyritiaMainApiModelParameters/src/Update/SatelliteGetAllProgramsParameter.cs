/*
 * Holds only OFF_Id, an integer that defaults to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
    public class SatelliteGetAllProgramsParameter
    {
        public int OFF_Id { get; set; }
    }
}
