namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one order combination type one step up or down in the sort order.
	/// </summary>
	public class OrderCombinationTypeChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int OCT_Id { get; set; }
		public bool Up { get; set; }
	}
}
