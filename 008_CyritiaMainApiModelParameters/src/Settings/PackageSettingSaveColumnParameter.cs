namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Stores one column of a package setting: its order and width.
	/// </summary>
	public class PackageSettingSaveColumnParameter
	{
		public int OFF_Id { get; set; }
		public int PGO_Id { get; set; }
		public int PGO_PGC_Id { get; set; }
		public int PGO_PGS_Id { get; set; }
		public int PGO_Order { get; set; }
		public int PGO_Width { get; set; }
		public bool PGO_Visible { get; set; }
	}
}
