namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Fetches one order combination type by its id.
	/// </summary>
	public class OrderCombinationTypeGetSingleParameter
	{
		public int OFF_Id { get; set; }
		public int OCT_Id { get; set; }
	}
}
