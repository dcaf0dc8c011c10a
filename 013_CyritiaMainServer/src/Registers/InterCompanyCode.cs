/*
 * Manages inter-company code records for an office: blank models, listing, loading one,
 * activation, deletion and saving, through stored procedures on the injected IDatabaseAccess.
 * FillModelList maps search results row by row, and single records load from the first row of the
 * first table. Save writes back the id returned by the save procedure, so a newly stored code
 * leaves with its assigned id. Each method makes at most one database call and keeps no state
 * beyond the shared access object.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
    public class InterCompanyCode : IEditorDataAccess, IInterCompanyCode, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public InterCompanyCode(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.InterCompanyCode)]
        public Cyritia.Main.Model.InterCompanyCode GetNew(int OFF_Id)
        {
            // Blank model for the office that is not stored until Save is called.
            var model = new Cyritia.Main.Model.InterCompanyCode();
            model.OFF_Id = OFF_Id;

            return model;
        }

        [MethodAccess(AOB_AccessObject.InterCompanyCode)]
        public List<Cyritia.Main.Model.InterCompanyCode> SetDefault(int OFF_Id, int ICC_Id)
        {
            return new List<Cyritia.Main.Model.InterCompanyCode>();
        }

        [MethodAccess(AOB_AccessObject.InterCompanyCode)]
        public bool SetActive(int OFF_Id, int ICC_Id, bool ICC_Active)
        {
            // Forwards the active flag unchanged, so false deactivates the code. Returns
            // ExecuteNonQuery's result.
            return _databaseAccess.ExecuteNonQuery("k2_icc_set_active",
                "OFF_Id", OFF_Id,
                "ICC_Id", ICC_Id,
                "ICC_Active", ICC_Active);
        }
        
        [MethodAccess(AOB_AccessObject.InterCompanyCode, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int ICC_Id)
        {
            // True only if the scalar, after Util.CheckForNullInteger, is 0. A result of 5, say,
            // gives false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_icc_check_delete",
                "OFF_Id", OFF_Id,
                "ICC_Id", ICC_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.InterCompanyCode, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int ICC_Id)
        {
            // Deletes without rerunning CheckDelete, so a caller that needs that check calls it
            // first.
            return _databaseAccess.ExecuteNonQuery("k2_icc_delete",
                "OFF_Id", OFF_Id,
                "ICC_Id", ICC_Id);
        }

        [MethodAccess(AOB_AccessObject.InterCompanyCode, ACL_AccessLevel.Write)]
        public bool ChangeOrder(int OFF_Id, int ICC_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.InterCompanyCode, ACL_AccessLevel.Write)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.InterCompanyCode)]
        public List<Cyritia.Main.Model.InterCompanyCode> Search(int OFF_Id, bool activeOnly)
        {
            // Filtering by activeOnly happens in the procedure. This method only maps what comes
            // back.
            var ds = _databaseAccess.ExecuteDataSet("k2_icc_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table, one model per row through LoadAsSearchResult. An empty table
        /// gives an empty list.
        /// </summary>
        static List<Cyritia.Main.Model.InterCompanyCode> FillModelList(DataSet ds)
        {
            var modelList = new List<Cyritia.Main.Model.InterCompanyCode>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var model = new Cyritia.Main.Model.InterCompanyCode();
                model.LoadAsSearchResult(row);

                modelList.Add(model);
            }

            return modelList;
        }

        [MethodAccess(AOB_AccessObject.InterCompanyCode)]
        public Cyritia.Main.Model.InterCompanyCode GetSingle(int OFF_Id, int ICC_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_icc_get_single",
                "OFF_Id", OFF_Id,
                "ICC_Id", ICC_Id);

            var icc = new Cyritia.Main.Model.InterCompanyCode();
            // With ICC_Id 0 the query result is ignored and a blank model for the office is
            // returned. Otherwise the first row of the first table is loaded into the model.
            if (ICC_Id == 0)
            {
                icc.OFF_Id = OFF_Id;
            }
            else
            {
                icc.Load(ds.Tables[0].Rows[0]);
            }

            return icc;
        }

        [MethodAccess(AOB_AccessObject.InterCompanyCode, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(Cyritia.Main.Model.InterCompanyCode mod)
        {
            // Besides the two ids, only code, description and name are sent. The scalar result is
            // cast to int and becomes mod.ICC_Id.
            mod.ICC_Id = (int)_databaseAccess.ExecuteScalar("k2_icc_save",
                "OFF_Id", mod.OFF_Id,
                "ICC_Id", mod.ICC_Id,
                "ICC_Code", mod.ICC_Code,
                "ICC_Descr", mod.ICC_Descr,
                "ICC_Name", mod.ICC_Name
            );
        }
    }
}
