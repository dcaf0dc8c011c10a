namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Stores one column of a order check setting: its order and width.
	/// </summary>
	public class OrderCheckSettingSaveColumnOldParameter
	{
		public int OFF_Id { get; set; }
		public int OCO_Id { get; set; }
		public int OCO_OCC_Id { get; set; }
		public int OCO_OCS_Id { get; set; }
		public int OCO_Order { get; set; }
		public int OCO_Width { get; set; }
	}
}
