/*
 * Reads start-up data from the database: system data with installation records for a computer name
 * and path, update-server settings, and offices with terminologies. Each method runs one stored
 * procedure through the injected IDatabaseAccess and throws InvalidOperationException when no
 * DataSet comes back. It then maps fixed result-set positions onto a new output object. The
 * methods share only the access object and need no call order.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Server
{

    public class ConnectionStringOfficeAndTerminologyDataDB : IConnectionStringOfficeAndTerminologyDataDB, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }


        public ConnectionStringOfficeAndTerminologyDataDB(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Database, ACL_AccessLevel.Read)]
        public SimpleSystemAndBinaryProgramInstallationData GetSystemDataFromDatabase(string BPI_ComputerName, string BPI_Path)
        {
            SimpleSystemAndBinaryProgramInstallationData output = new SimpleSystemAndBinaryProgramInstallationData();

            // Scalar parameters are passed as alternating name and value entries in one object
            // array.
            DataSet result =
                _databaseAccess.ExecuteDataSet("k2_get_system_data",
                    ["BPI_ComputerName", BPI_ComputerName,
                        "BPI_Path", BPI_Path]);

            if(result == null)
            {
                throw new System.InvalidOperationException("Could not read system data from the database. Check that the database is available.");
            }

    
            // Result set 0 must hold at least one row, because only the first loaded model becomes
            // System. Result set 1 must also exist for the installation list, or the indexing
            // fails.
            output.System = _databaseAccess.LoadModels<SimpleSystemData>(result.Tables[0])[0];
            output.BinaryProgramInstallations = _databaseAccess.LoadModels<SimpleBinaryProgramInstallationData>(result.Tables[1]);

            return output;
        }


        [MethodAccess(AOB_AccessObject.Server, ACL_AccessLevel.Read)]
        public SimpleSystemUpdateData GetSystemUpdateDataFromDatabase()
        {
            SimpleSystemUpdateData output = new SimpleSystemUpdateData();

            DataSet result =
                _databaseAccess.ExecuteDataSet("k2_get_system_update_data", System.Array.Empty<object>());

            if (result == null)
            {
                throw new System.InvalidOperationException("Could not read system update data from the database. Check that the database is available.");
            }


            // Both values come from the first row of the first result set. An empty table or a
            // DBNull column value makes the row indexer or the string cast throw.
            output.SYS_UpdateDownloadFolder = (string)result.Tables[0].Rows[0]["SYS_UpdateDownloadFolder"];
            output.SYS_UpdateServer = (string)result.Tables[0].Rows[0]["SYS_UpdateServer"];

            return output;
        }

        [MethodAccess(AOB_AccessObject.Server, ACL_AccessLevel.Read)]
        public SimpleOfficeAndTerminologyData GetOfficeAndTerminologyDataFromDatabase2(string BPI_ComputerName, string BPI_Path)
        {
            SimpleOfficeAndTerminologyData output = new SimpleOfficeAndTerminologyData();

            DataSet result =
                _databaseAccess.ExecuteDataSet("k2_get_office_and_terminology_data",
                    ["BPI_ComputerName", BPI_ComputerName,
                        "BPI_Path", BPI_Path]);

            if (result == null)
            {
                throw new System.InvalidOperationException("Could not read office and terminology data from the database. Check that the database is available.");
            }

            // Result sets are read by position, so the procedure must return offices first and
            // terminologies second.
            output.Offices = _databaseAccess.LoadModels<SimpleOfficeData>(result.Tables[0]);
            output.Terminologies = _databaseAccess.LoadModels<SimpleTerminologyData>(result.Tables[1]);

            return output;
        }
    }
}
