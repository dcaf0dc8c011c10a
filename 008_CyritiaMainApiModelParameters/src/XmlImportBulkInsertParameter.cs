/*
 * Holds path and table strings, both null until set, and has no OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class XmlImportBulkInsertParameter
    {
        public string path { get; set; }
        public string table { get; set; }
    }
}
