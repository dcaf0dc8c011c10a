namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Re-sorts all order combination types by name; falling true gives descending order.
	/// </summary>
	public class OrderCombinationTypeChangeOrderAlphaParameter
	{
		public int OFF_Id { get; set; }
		public bool falling { get; set; }
	}
}
