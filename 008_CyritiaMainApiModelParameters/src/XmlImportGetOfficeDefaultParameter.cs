/*
 * Holds OFF_Id and a columnName string that is null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class XmlImportGetOfficeDefaultParameter
    {
        public int OFF_Id { get; set; }
        public string columnName { get; set; }
    }
}
