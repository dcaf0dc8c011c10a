/*
 * Reads and writes project numbers, each carrying an office, a customer and a customer project id,
 * through named stored procedures. GetSingle returns either a blank model holding the three parent
 * ids or the first row loaded from the single-row query. Search filters by customer and project
 * and maps rows through FillModelList. Save sends the name with its parent ids and writes the
 * returned id back onto the model.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using CustomerProjectNumberModel = Cyritia.Main.Model.CustomerProjectNumber;

namespace Cyritia.Main.Server.Registers
{
    public class CustomerProjectNumber : IEditorDataAccess, ICustomerProjectNumber, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public CustomerProjectNumber(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public CustomerProjectNumberModel GetNew(int OFF_Id, int CPN_CUS_Id, int CPN_CPR_Id)
        {
            // Only the parent ids are filled, and nothing reaches the database until Save.
            return new CustomerProjectNumberModel { OFF_Id = OFF_Id, CPN_CUS_Id = CPN_CUS_Id, CPN_CPR_Id = CPN_CPR_Id };
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.ReadOnly)]
        public List<CustomerProjectNumberModel> SetDefault(int OFF_Id, int CPN_Id)
        {
            return new List<CustomerProjectNumberModel>();
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.Modify)]
        public bool SetActive(int OFF_Id, int CPN_Id, bool CPN_Active)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.ALL)]
        public bool CheckDelete(int OFF_Id, int CPN_Id)
        {
            // Deletion is allowed only when the count from the check procedure is zero.
            int countSingleRows = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cpn_check_delete", "OFF_Id", OFF_Id, "CPN_Id", CPN_Id));
            return countSingleRows == 0;
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.ALL)]
        public bool Delete(int OFF_Id, int CPN_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cpn_delete", "OFF_Id", OFF_Id, "CPN_Id", CPN_Id);
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.Modify)]
        public bool ChangeOrder(int OFF_Id, int CPN_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.Modify)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public List<CustomerProjectNumberModel> Search(int OFF_Id, int CPN_CUS_Id, int CPN_CPR_Id)
        {
            // Both parent ids go to the list procedure, and unlike the project and reference
            // searches there is no active flag to pass.
            var ds = _databaseAccess.ExecuteDataSet("k2_cpn_get_all", "OFF_Id", OFF_Id, "CPN_CUS_Id", CPN_CUS_Id, "CPN_CPR_Id", CPN_CPR_Id);
            return FillModelList(ds);
        }

        /// <summary>
        /// Only the first table is mapped, one model per row, using the full Load rather than a
        /// search-result loader; a table with no rows gives an empty list.
        /// </summary>
        private static List<CustomerProjectNumberModel> FillModelList(System.Data.DataSet ds)
        {
            var results = new List<CustomerProjectNumberModel>();
            foreach (System.Data.DataRow r in ds.Tables[0].Rows)
            {
                var obj = new CustomerProjectNumberModel();
                obj.Load(r);
                results.Add(obj);
            }
            return results;
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public CustomerProjectNumberModel GetSingle(int OFF_Id, int CPN_Id, int CPN_CUS_Id, int CPN_CPR_Id)
        {
            System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_cpn_get_single", "OFF_Id", OFF_Id, "CPN_Id", CPN_Id);

            var mod = new CustomerProjectNumberModel();

            // CPN_Id 0 stands for an unsaved number and yields a model holding just the office,
            // customer and project ids. Otherwise the first row is loaded, which throws if the
            // query returned no rows.
            if (CPN_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
                mod.CPN_CUS_Id = CPN_CUS_Id;
                mod.CPN_CPR_Id = CPN_CPR_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.CustomerProjectNumber, ACL_AccessLevel.Modify)]
        [ReferenceIdValue]
        public void Save(CustomerProjectNumberModel mod)
        {
            // The returned scalar becomes CPN_Id, so a model saved with id 0 gets its new id, and
            // the cast throws if the procedure returns null or a non-int. Only the parent ids and
            // CPN_Name are sent.
            mod.CPN_Id = (int)_databaseAccess.ExecuteScalar("k2_cpn_save",
                "OFF_Id", mod.OFF_Id,
                "CPN_Id", mod.CPN_Id,
                "CPN_CUS_Id", mod.CPN_CUS_Id,
                "CPN_CPR_Id", mod.CPN_CPR_Id,
                "CPN_Name", mod.CPN_Name);
        }
    }
}
