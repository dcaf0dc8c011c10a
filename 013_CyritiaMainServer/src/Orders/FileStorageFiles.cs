/*
 * Reads, saves and deletes file storage records through stored procedures and turns single-row
 * results into FileStorageFile models. Both getters share LoadModel, which returns null when no
 * row comes back or when loading throws, so callers must treat null as not found or failed.
 */
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders {
    public class FileStorageFiles(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess) : IFileStorageFiles, IDatabaseAccesssProperty {
        protected readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;

        public IDatabaseAccess DatabaseAccess {
            get { return _databaseAccess; }
        }

        /// <summary>
        /// Uses only the first row of table 0. Any exception from the query result or from Load is
        /// logged with an empty message and swallowed, and null is returned instead.
        /// </summary>
        private FileStorageFile LoadModel(DataSet ds) {
            try {
                FileStorageFile fsf = new FileStorageFile();

                if (Util.DataSetEmpty(ds))
                    return null;

                fsf.Load(ds.Tables[0].Rows[0]);
                return fsf;
            } catch (Exception exp) {
                _cyritiaLogger.LogError(exp, "");
                return null;
            }
        }

        [MethodAccess(AOB_AccessObject.FileStorageFiles, ACL_AccessLevel.Writing)]
        [MethodAccess(AOB_AccessObject.prm_assignment, ACL_AccessLevel.Deleting)]
        [MethodAccess(AOB_AccessObject.prm_assignment, ACL_AccessLevel.Reading)]
        public FileStorageFile GetSingle(int OFF_Id, int FSF_Id) {
            return LoadModel(_databaseAccess.ExecuteDataSet(
                "k2_fsf_get_single",
                "OFF_Id", OFF_Id,
                "FSF_Id", FSF_Id)
            );
        }

        [MethodAccess(AOB_AccessObject.Consignment, ACL_AccessLevel.Reading)]
        public FileStorageFile GetSingleByDEA_Id(int OFF_Id, int DEA_Id) {
            return LoadModel(_databaseAccess.ExecuteDataSet(
                "k2_fsf_get_single_by_dea_id",
                "OFF_Id", OFF_Id,
                "DEA_Id", DEA_Id)
            );
        }

        [MethodAccess(AOB_AccessObject.prm_assignment, ACL_AccessLevel.Writing)]
        public int Save(FileStorageFile fsf) {
            // The three type ids pass through NullIfZeroOrEmpty on the data access object before
            // they reach the procedure. The scalar the procedure returns is converted with
            // CheckForNullInteger and returned as the record id.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                "k2_fsf_save",
                "OFF_Id", fsf.OFF_Id,
                "FSF_Id", fsf.FSF_Id,
                "FSF_FST_Id", _databaseAccess.NullIfZeroOrEmpty(fsf.FSF_FST_Id),
                "FSF_FFT_Id", _databaseAccess.NullIfZeroOrEmpty(fsf.FSF_FFT_Id),
                "FSF_FTT_Id", _databaseAccess.NullIfZeroOrEmpty(fsf.FSF_FTT_Id),
                "FSF_Data=varbinary", fsf.FSF_Data,
                "FSF_OriginalFileName", fsf.FSF_OriginalFileName,
                "FSF_StoragePath", fsf.FSF_StoragePath)
            );
        }

        [MethodAccess(AOB_AccessObject.prm_assignment, ACL_AccessLevel.Deleting)]
        public bool Delete(int OFF_Id, int FSF_Id) {
            // The bool from ExecuteNonQuery is returned as is, with no further check.
            return _databaseAccess.ExecuteNonQuery(
                "k2_fsf_delete",
                "OFF_Id", OFF_Id,
                "FSF_Id", FSF_Id);
        }
    }
}
