/*
 * Has the same single sql string as XmlImportRunSqlDatasetParameter and nothing else.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class XmlImportRunSqlNoResultParameter
    {
        public string sql { get; set; }
    }
}
