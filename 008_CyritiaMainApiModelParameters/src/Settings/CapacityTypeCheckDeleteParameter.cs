/*
 * Carries the OFF_Id and CAT_Id pair; neither is validated here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CapacityTypeCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int CAT_Id { get; set; }
	}
}
