namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Asks whether one office wpf may be deleted; changes nothing.
	/// </summary>
	public class OfficeWPFCheckDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int itemId { get; set; }
	}
}
