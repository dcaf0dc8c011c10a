/*
 * Loads and batch-saves binary program installation records, each holding a computer name, path,
 * active flag, default ids and server and port settings. The batch method walks the models once
 * and hands each one to a private save or delete helper according to its SaveAction, folding their
 * results into one bool. The save helper writes the stored id back into the model.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    public class BinaryProgramInstallation : IBinaryProgramInstallation, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public BinaryProgramInstallation(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.BinaryProgramInstallation)]
        public List<Model.BinaryProgramInstallation> GetAllBinaryProgramInstallations(int OFF_Id)
        {
            // Only OFF_Id is sent to the listing procedure.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_bpi_get_all", "OFF_Id", OFF_Id);
            // A missing dataset, or one without tables, yields null rather than an empty list; a
            // table with no rows yields an empty list.
            if (ds == null || ds.Tables.Count == 0)
            {
                return null;
            }
            List<Model.BinaryProgramInstallation> ret = [];
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                ret.Add(new Model.BinaryProgramInstallation(row));
            }
            return ret;
        }

        [MethodAccess(AOB_AccessObject.BinaryProgramInstallation, ACL_AccessLevel.AccessLevel2)]
        public bool SaveBinaryProgramInstallations(int OFF_Id, List<Model.BinaryProgramInstallation> models)
        {
            // ret starts true and is and-ed with each result, so one failure makes the whole call
            // false, yet &= still runs every later save or delete. Example: Save succeeds, Delete
            // fails, Save succeeds gives false with all three attempted.
            bool ret = true;
            foreach (Model.BinaryProgramInstallation mod in models)
            {
                switch (mod.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        ret &= Save(OFF_Id, mod);
                        break;
                    case ModelBase.SaveActions.Delete:
                        ret &= Delete(OFF_Id, mod);
                        break;
                    // Models with any other SaveAction are skipped and leave ret unchanged.
                    default:
                        break;
                }
            }
            return ret;
        }

        private bool Delete(int OFF_Id, Model.BinaryProgramInstallation model)
        {
            // Only BPI_Id is sent; the OFF_Id argument is not passed to the procedure.
            return _databaseAccess.ExecuteNonQuery("k2_bpi_delete", "BPI_Id", model.BPI_Id);
        }

        [ReferenceIdValue]
        private bool Save(int OFF_Id, Model.BinaryProgramInstallation model)
        {
            // The id and the two default-id fields go through NullIfZeroOrEmpty before they are
            // sent, and the returned scalar is passed through Util.CheckForNullInteger.
            var id = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_bpi_save",
                "BPI_Id", _databaseAccess.NullIfZeroOrEmpty(model.BPI_Id),
                "BPI_BDP_Id", model.BPI_BDP_Id,
                "BPI_ComputerName", model.BPI_ComputerName,
                "BPI_Path", model.BPI_Path,
                "BPI_Active", model.BPI_Active,
                "BPI_OFF_Id_Default", _databaseAccess.NullIfZeroOrEmpty(model.BPI_OFF_Id_Default),
                "BPI_DTT_Id_Default", _databaseAccess.NullIfZeroOrEmpty(model.BPI_DTT_Id_Default),

                "BPI_FileRetriever", model.BPI_FileRetriever,
                "BPI_FileRetrieverPort", model.BPI_FileRetrieverPort,
                "BPI_MessageServer", model.BPI_MessageServer,
                "BPI_MessageServerPort", model.BPI_MessageServerPort,
                "BPI_MessageProxy", model.BPI_MessageProxy,
                "BPI_ConnectionPool", model.BPI_ConnectionPool));
            // A returned id of 0 counts as failure and leaves BPI_Id unchanged; any other value is
            // written back so the model carries its stored id.
            if (id != 0)
            {
                model.BPI_Id = id;
                return true;
            }
            return false;
        }
    }
}
