namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Deletes one office wpf.
	/// </summary>
	public class OfficeWPFDeleteParameter
	{
		public int OFF_Id { get; set; }
		public int itemId { get; set; }
	}
}
