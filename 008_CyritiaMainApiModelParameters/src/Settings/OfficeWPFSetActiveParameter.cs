namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Switches one office wpf active or inactive.
	/// </summary>
	public class OfficeWPFSetActiveParameter
	{
		public int OFF_Id { get; set; }
		public int itemId { get; set; }
		public bool active { get; set; }
	}
}
