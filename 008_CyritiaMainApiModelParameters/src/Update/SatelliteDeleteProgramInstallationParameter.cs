/*
 * Holds only a BPI_Id, which reads 0 when left unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
	public class SatelliteDeleteProgramInstallationParameter
	{
		public int BPI_Id { get; set; }
	}
}
