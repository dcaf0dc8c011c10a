/*
 * Holds a sql string and an integer timeout that defaults to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
    public class MainServiceRunSqlAndReturnScalarParameter
    {
        public string sql { get; set; }
        public int timeout { get; set; }
    }
}
