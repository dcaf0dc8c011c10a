/*
 * Carries the OFF_Id and BDM_Id pair as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
	public class SatelliteGetMessageParameter
	{
		public int OFF_Id { get; set; }
		public int BDM_Id { get; set; }
	}
}
