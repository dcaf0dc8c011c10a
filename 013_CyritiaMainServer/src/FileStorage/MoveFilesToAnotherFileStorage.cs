/*
 * Runs database queries that support moving files between file storages of an office. One query
 * returns a per-storage-type summary mapped straight to SourceFileStorageSummary models. The other
 * collects file ids (FSF_Id) for a chosen file type and storage, capped by maxResults.
 */
using System.Data;

namespace Cyritia.Main.Server.FileStorage
{
	using System.Collections.Generic;
	using Cyritia.Main.Model;
	using Cyritia.Main.Model.Tables;
	using Cyritia.Main.Server.Interfaces.FileStorage;
    using Cyritia.Main.Utility;

    public class MoveFilesToAnotherFileStorage(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess) : IMoveFilesToAnotherFileStorage, IDatabaseAccesssProperty
	{
		protected readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
		private readonly IDatabaseAccess _databaseAccess = databaseAccess;
		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

		[MethodAccess(AOB_AccessObject.MoveFilesToAnotherFileStorage)]
		public List<SourceFileStorageSummary>? GetFileStorageTypesSummary(int OFF_Id)
		{
			return _databaseAccess.ExecuteModels<SourceFileStorageSummary>("k2_mfs_get_file_storage_types_summary",
				new object[] { "OFF_Id", OFF_Id });
		}

		[MethodAccess(AOB_AccessObject.MoveFilesToAnotherFileStorage)]
		public List<int>? GetFileStorageFilesIdForFileStorageType(
			int OFF_Id,
			int FTT_Id,
			int FST_Id,
			int maxResults)
		{
            // Any exception is logged and turned into a null return, so callers can tell a failure
            // (null) from no matching files (empty list).
            try
            {
                List<int> fileList = [];
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_mfs_get_files_storage_file_ids_for_file_storage_type",
                    new object[] { "OFF_Id", OFF_Id, "FTT_Id", _databaseAccess.NullIfZeroOrEmpty(FTT_Id), "FST_Id", _databaseAccess.NullIfZeroOrEmpty(FST_Id), "maxResults", maxResults });
                if (Utility.Util.DataSetNothing(ds))
                {
                    return fileList;
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row must hold an int FSF_Id; a DBNull or another type throws here and
                    // falls into the catch.
                    fileList.Add((int)dr["FSF_Id"]);
                }
                return fileList;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
		}
	}
}
