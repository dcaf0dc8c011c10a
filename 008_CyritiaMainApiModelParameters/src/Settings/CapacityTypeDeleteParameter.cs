/*
 * Carries OFF_Id and CAT_Id as two plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CapacityTypeDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CAT_Id { get; set; }
	}
}
