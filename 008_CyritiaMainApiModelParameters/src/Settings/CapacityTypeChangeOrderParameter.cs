/*
 * Holds OFF_Id and CAT_Id with an Up flag, false when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class CapacityTypeChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int CAT_Id { get; set; }
		public bool Up { get; set; }
	}
}
