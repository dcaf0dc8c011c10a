/*
 * Reads and writes per-employee progressive tax rows, each a start range with a tax factor,
 * through named stored procedures on an injected IDatabaseAccess. Search and GetSingle fetch a
 * DataSet and load its rows into Model.EmployeeProgressiveTax objects. GetNew builds an unsaved
 * model in memory. Save, CheckDelete and Delete each make one procedure call. Every call carries
 * OFF_Id next to the record key, and the database access object is the only state the methods
 * share. CheckDelete is a separate query that callers can run before Delete, which does not call
 * it.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Registers.Employees;

namespace Cyritia.Main.Server.Registers.Employees
{
    public class EmployeeProgressiveTax : IEmployeeProgressiveTax, IEditorDataAccess, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Exposes the injected database access, so code that only knows the
        /// IDatabaseAccesssProperty interface reaches the same object these methods use.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        private readonly IDatabaseAccess _databaseAccess;
        public EmployeeProgressiveTax(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.EPT, Tables.ACL_AccessLevel.EMPLOYEE)]
        public List<Model.EmployeeProgressiveTax> Search(int OFF_Id, int EMP_Id)
        {
            // The procedure is filtered by both OFF_Id and EMP_Id, and every row of its first
            // result table becomes one model.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ept_get_all",
                                        "OFF_Id", OFF_Id,
                                        "EMP_Id", EMP_Id);
            return FillModelList(ds);
        }

        [MethodAccess(Tables.AOB_AccessObject.EPT, Tables.ACL_AccessLevel.EMPLOYEE)]
        public Model.EmployeeProgressiveTax GetNew(int OFF_Id, int EMP_Id)
        {
            // No procedure runs here, so the model exists only in memory until Save is called with
            // it.
            var output = new Model.EmployeeProgressiveTax();
            output.OFF_Id = OFF_Id;
            output.EMP_Id = EMP_Id;
            // EMP_Id is copied into EPT_EMP_Id as well, which links the new record to the same
            // employee the caller passed.
            output.EPT_EMP_Id = EMP_Id;
            return output;
        }

        /// <summary>
        /// Only the first table of the DataSet is read, and an empty table yields an empty list
        /// rather than null.
        /// </summary>
        private static List<Model.EmployeeProgressiveTax> FillModelList(DataSet ds)
        {
            var list = new List<Model.EmployeeProgressiveTax>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var prmod = new Model.EmployeeProgressiveTax();
                prmod.Load(dr);
                list.Add(prmod);
            }
            return list;
        }

        [MethodAccess(Tables.AOB_AccessObject.EPT, Tables.ACL_AccessLevel.SUPERUSER)]
        [ReferenceIdValue]
        public void Save(Cyritia.Main.Model.EmployeeProgressiveTax mod, int EPT_EMP_Id)
        {
            // The employee key sent is the EPT_EMP_Id argument, not mod.EPT_EMP_Id. The scalar the
            // procedure returns is unboxed into mod.EPT_Id, so after saving a new record the
            // caller's object holds the stored id. A result that is not a boxed int makes the cast
            // throw.
            mod.EPT_Id = (int)_databaseAccess.ExecuteScalar("k2_ept_save",
                                 "OFF_Id", mod.OFF_Id,
                                 "EPT_Id", mod.EPT_Id,
                                 "EPT_EMP_Id", EPT_EMP_Id,
                                 "EPT_StartRange", mod.EPT_StartRange,
                                 "EPT_ProgressiveTaxFactor", mod.EPT_ProgressiveTaxFactor);
        }

        [MethodAccess(Tables.AOB_AccessObject.EPT, Tables.ACL_AccessLevel.Administrator)]
        public bool CheckDelete(int OFF_Id, int EPT_Id)
        {
            // Returns true only when the integer from the check procedure is zero; any other
            // value, such as 2, gives false.
            return Util.CheckForNullInteger(
                    _databaseAccess.ExecuteScalar("k2_ept_check_delete",
                                  "OFF_Id", OFF_Id,
                                  "EPT_Id", EPT_Id)) == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.EPT, Tables.ACL_AccessLevel.Administrator)]
        public bool Delete(int OFF_Id, int EPT_Id)
        {
            // Returns the bool that ExecuteNonQuery reports, and does not run CheckDelete first.
            return _databaseAccess.ExecuteNonQuery("k2_ept_delete",
                                         "OFF_Id", OFF_Id,
                                         "EPT_Id", EPT_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.EPT, Tables.ACL_AccessLevel.EMPLOYEE)]
        public Model.EmployeeProgressiveTax GetSingle(int OFF_Id, int EPT_Id)
        {
            // The query runs even for EPT_Id 0, but its result is used only when the id is
            // nonzero.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ept_get_single",
                                        "OFF_Id", OFF_Id,
                                        "EPT_Id", EPT_Id);
            var mod = new Model.EmployeeProgressiveTax();
            // An id of 0 yields a blank model carrying just OFF_Id. A nonzero id needs at least
            // one row in the first table, since Rows[0] on an empty table throws.
            if (EPT_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }
            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.EPT, Tables.ACL_AccessLevel.SUPERUSER)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }
        [MethodAccess(Tables.AOB_AccessObject.EPT, Tables.ACL_AccessLevel.SUPERUSER)]
        public bool SetActive(int OFF_Id, int SPT_Id, bool SPT_Active)
        {
            return false;
        }

        [MethodAccess(Tables.AOB_AccessObject.EPT, Tables.ACL_AccessLevel.SUPERUSER)]
        public bool ChangeOrder(int OFF_Id, int SPT_Id, bool Up)
        {
            return false;
        }
    }
}
