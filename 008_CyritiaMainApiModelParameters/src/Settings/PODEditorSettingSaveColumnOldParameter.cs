namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Stores one column of a pod editor setting: its order and width.
	/// </summary>
	public class PODEditorSettingSaveColumnOldParameter
	{
		public int OFF_Id { get; set; }
		public int PCL_Id { get; set; }
		public int PCL_PCT_Id { get; set; }
		public int PCL_PSE_Id { get; set; }
		public int PCL_Order { get; set; }
		public int PCL_Width { get; set; }
		public bool visible { get; set; }
	}
}
