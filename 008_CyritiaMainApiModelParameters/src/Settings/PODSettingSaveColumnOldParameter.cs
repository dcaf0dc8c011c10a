namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Stores one column of a pod setting: its order and width.
	/// </summary>
	public class PODSettingSaveColumnOldParameter
	{
		public int OFF_Id { get; set; }
		public int PDO_Id { get; set; }
		public int PDO_PDC_Id { get; set; }
		public int PDO_POS_Id { get; set; }
		public int PDO_Order { get; set; }
		public int PDO_Width { get; set; }
	}
}
