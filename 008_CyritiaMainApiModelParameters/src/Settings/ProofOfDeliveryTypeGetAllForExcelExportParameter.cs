namespace Cyritia.Main.Api.Model.Parameters.Settings
{
	/// <summary>
	/// Requests every proof of delivery type in the OFF_Id scope for spreadsheet export.
	/// </summary>
	public class ProofOfDeliveryTypeGetAllForExcelExportParameter
	{
		public int OFF_Id { get; set; }
	}
}
