/*
 * Carries a sql string and an integer timeout that reads 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Update
{
	public class MainServiceRunSqlAndReturnScalarRollbackedParameter
	{
		public string sql { get; set; }

		public int timeout { get; set; }
	}
}
