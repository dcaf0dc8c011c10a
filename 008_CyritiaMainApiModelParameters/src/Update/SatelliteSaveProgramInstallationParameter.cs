/*
 * Carries BPI_Id, BPI_BDP_Id and the BPI_ComputerName and BPI_Path strings, which stay null unless
 * set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
	public class SatelliteSaveProgramInstallationParameter
	{
		public int BPI_Id { get; set; }
		public int BPI_BDP_Id { get; set; }
		public string BPI_ComputerName { get; set; }
		public string BPI_Path { get; set; }
	}
}
