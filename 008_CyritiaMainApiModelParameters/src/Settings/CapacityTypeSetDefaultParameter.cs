/*
 * Holds the OFF_Id and CAT_Id pair as settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CapacityTypeSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int CAT_Id { get; set; }
	}
}
