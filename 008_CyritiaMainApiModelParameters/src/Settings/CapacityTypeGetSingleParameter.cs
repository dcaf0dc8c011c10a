/*
 * Holds the OFF_Id and CAT_Id pair; unset values read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CapacityTypeGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int CAT_Id { get; set; }
	}
}
