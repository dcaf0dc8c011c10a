/*
 * Holds only a sql string, which is null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class XmlImportRunSqlDatasetParameter
    {
        public string sql { get; set; }
    }
}
