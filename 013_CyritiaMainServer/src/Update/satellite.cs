/*
 * Serves a satellite client identified by its computer name: it lists the messages waiting for
 * that computer, fetches one by BDM_Id, records whether handling it succeeded, and keeps the
 * program installation records for the computer. All calls go through the IDatabaseAccess set in
 * the constructor. GetProgramInstallations is the one method that maps rows into
 * BinaryProgramInstallation objects; the rest return DataSets, bools or an int id straight from
 * the procedures.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Update;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Update
{
    public class Satellite : ISatellite, IDatabaseAccesssProperty
    {
        #region Database access

        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        #endregion  // End of Database access

        public Satellite(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetWaitingMessages(int OFF_Id, string BPI_ComputerName)
        {
            string sp = "k2_bdc_satellite_get_waiting_messages";
    
            // Only the computer name reaches the procedure, so the waiting messages are selected
            // by that name.
            return _databaseAccess.ExecuteDataSet(sp, "BPI_ComputerName", BPI_ComputerName);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public DataSet GetMessage(int OFF_Id, int BDM_Id)
        {
            string sp = "k2_bdc_satellite_get_message";

            return _databaseAccess.ExecuteDataSet(sp,
                "BDM_Id", BDM_Id);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public List<BinaryProgramInstallation> GetProgramInstallations(int OFF_Id, string BPI_ComputerName)
        {
            string sp = "k2_bdc_satellite_get_program_installations";
    
            DataSet ds = _databaseAccess.ExecuteDataSet(sp,
                "BPI_ComputerName", BPI_ComputerName);
    
            var resultList = new List<BinaryProgramInstallation>();
    
            // Every row of the first table becomes one BinaryProgramInstallation, in the order the
            // rows were returned; no rows gives an empty list, but the DataSet must contain at
            // least one table.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                resultList.Add(new BinaryProgramInstallation(row));
            }
    
            return resultList;
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public bool UpdateMessage(int OFF_Id,
                                  int BDM_Id,
                                  bool BDM_Success,
                                  string BDM_ErrorMessage)
        {
            string sp = "k2_bdc_satellite_update_message";

            // The success flag and error message are stored against BDM_Id, and the bool that is
            // returned comes directly from ExecuteNonQuery.
            return
            _databaseAccess.ExecuteNonQuery(sp,
                "BDM_Id", BDM_Id,
                "BDM_Success", BDM_Success,
                "BDM_ErrorMessage", BDM_ErrorMessage);
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public int SaveProgramInstallation(int BPI_Id,
                                           int BPI_BDP_Id,
                                           string BPI_ComputerName,
                                           string BPI_Path)
        {
            string sp = "k2_bdc_satellite_save_program_installation";

            // BPI_Id goes through NullIfZeroOrEmpty while the program id, computer name and path
            // are sent as given; the procedure's scalar comes back as an int through
            // Util.CheckForNullInteger.
            return
            Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar(sp,
                "BPI_Id", _databaseAccess.NullIfZeroOrEmpty(BPI_Id),
                "BPI_BDP_Id", BPI_BDP_Id,
                "BPI_ComputerName", BPI_ComputerName,
                "BPI_Path", BPI_Path));
        }

        [MethodAccess(AOB_AccessObject.FUNCTIONS_ALL, ACL_AccessLevel.Read)]
        public bool DeleteProgramInstallation(int BPI_Id)
        {
            string sp = "k2_bdc_satellite_delete_program_installation";

            // The id passes through NullIfZeroOrEmpty here as well, so a 0 is handled the same way
            // as in SaveProgramInstallation.
            return
            _databaseAccess.ExecuteNonQuery(sp,
                "BPI_Id", _databaseAccess.NullIfZeroOrEmpty(BPI_Id));
        }
    }
}
