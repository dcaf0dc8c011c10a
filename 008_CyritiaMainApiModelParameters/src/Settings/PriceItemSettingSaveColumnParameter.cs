namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Stores one column of a price item setting: its order and width.
	/// </summary>
	public class PriceItemSettingSaveColumnParameter
	{
		public int OFF_Id { get; set; }
		public int PIO_Id { get; set; }
		public int PIO_PIC_Id { get; set; }
		public int PIO_PIS_Id { get; set; }
		public int PIO_Order { get; set; }
		public int PIO_Width { get; set; }
		public bool PIO_DoubleCheck { get; set; }
	}
}
