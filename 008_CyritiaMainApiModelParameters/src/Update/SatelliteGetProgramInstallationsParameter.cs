/*
 * Holds an OFF_Id and a BPI_ComputerName string, null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
	public class SatelliteGetProgramInstallationsParameter
	{
		public int OFF_Id { get; set; }
		public string BPI_ComputerName { get; set; }
	}
}
