/*
 * Carries OFF_Id and CNT_Id as two plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ConsignmentTypeDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CNT_Id { get; set; }
	}
}
