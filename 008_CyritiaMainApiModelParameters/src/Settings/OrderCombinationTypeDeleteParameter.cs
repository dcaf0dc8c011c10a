namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one order combination type.
	/// </summary>
	public class OrderCombinationTypeDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int OCT_Id { get; set; }
	}
}
