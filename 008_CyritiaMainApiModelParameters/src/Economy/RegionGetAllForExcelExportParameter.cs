namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    /// <summary>
    /// Requests every region in the OFF_Id scope for spreadsheet export.
    /// </summary>
    public class RegionGetAllForExcelExportParameter
    {
        public int OFF_Id { get; set; }
    }
}
