/*
 * Holds the OFF_Id and CNT_Id pair; both default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	public class ConsignmentTypeSetDefaultParameter
	{
		public int OFF_Id { get; set; }
		public int CNT_Id { get; set; }
	}
}
