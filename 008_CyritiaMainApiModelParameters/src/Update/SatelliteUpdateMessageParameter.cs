/*
 * Carries OFF_Id, BDM_Id, a BDM_Success flag that is false unless set, and a BDM_ErrorMessage
 * string.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
	public class SatelliteUpdateMessageParameter
	{
		public int OFF_Id { get; set; }
		public int BDM_Id { get; set; }
		public bool BDM_Success { get; set; }
		public string BDM_ErrorMessage { get; set; }
	}
}
