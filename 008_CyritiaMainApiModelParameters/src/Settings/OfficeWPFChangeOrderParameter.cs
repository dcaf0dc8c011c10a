namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Moves one office wpf one step up or down in the sort order.
	/// </summary>
	public class OfficeWPFChangeOrderParameter
	{
		public int OFF_Id { get; set; }
		public int itemId { get; set; }
		public bool up { get; set; }
	}
}
