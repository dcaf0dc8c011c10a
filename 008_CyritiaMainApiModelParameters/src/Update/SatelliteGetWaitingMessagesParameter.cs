/*
 * Holds an OFF_Id and a BPI_ComputerName string that stays null unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
	public class SatelliteGetWaitingMessagesParameter
	{
		public int OFF_Id { get; set; }
		public string BPI_ComputerName { get; set; }
	}
}
