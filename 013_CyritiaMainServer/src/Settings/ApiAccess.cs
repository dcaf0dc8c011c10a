/*
 * Backs the API-access editor, storing named records with description, API key and active flag,
 * together with their ApiObjectAccess rows, through stored procedures. GetSingle fills one model
 * and its object-access list from two result tables of a single procedure call. Save writes the
 * record first, then pushes its id into every object-access row before saving or deleting each row
 * according to its SaveAction. An AAA_Id of 0 marks a record not yet stored, and Save writes the
 * stored id back into the model.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    public class ApiAccess : IEditorDataAccess, IApiAccess, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public ApiAccess(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.ApiAccess, ACL_AccessLevel.AccessLevel1)]
        public Model.ApiAccess GetNew(int OFF_Id)
        {
            // New records start with AAA_Active set to true.
            return new Model.ApiAccess { OFF_Id = OFF_Id, AAA_Active = true };
        }

        [MethodAccess(AOB_AccessObject.ProgramAccessSetting, ACL_AccessLevel.AccessLevel1)]
        public List<Model.ApiAccess> SetDefault(int OFF_Id, int AAA_Id)
        {
            // not needed
            return new List<Model.ApiAccess>();
        }

        [MethodAccess(AOB_AccessObject.ApiAccess, ACL_AccessLevel.AccessLevel1)]
        public bool SetActive(int OFF_Id, int AAA_Id, bool AAA_Active)
        {
            // Needs only AccessLevel1, a lower level than Save and Delete; the bool from
            // ExecuteNonQuery is returned unchanged.
            return _databaseAccess.ExecuteNonQuery("k2_aaa_set_active", 
                "OFF_Id", OFF_Id, 
                "AAA_Id", AAA_Id, 
                "AAA_Active",AAA_Active);
        }

        [MethodAccess(AOB_AccessObject.ApiAccess, ACL_AccessLevel.AccessLevel3)]
        public bool CheckDelete(int OFF_Id, int AAA_Id)
        {
            // No database check is made here; every record is reported as deletable.
            return true;
        }

        [MethodAccess(AOB_AccessObject.ApiAccess, ACL_AccessLevel.AccessLevel3)]
        public bool Delete(int OFF_Id, int AAA_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_aaa_delete",
                "OFF_Id", OFF_Id,
                "AAA_Id", AAA_Id);
        }

        [MethodAccess(AOB_AccessObject.ApiAccess, ACL_AccessLevel.AccessLevel2)]
        public bool ChangeOrder(int OFF_Id, int AAA_Id, bool Up)
        {
            // not needed
            return false;
        }

        [MethodAccess(AOB_AccessObject.ApiAccess, ACL_AccessLevel.AccessLevel2)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // not needed
            return false;
        }

        [MethodAccess(AOB_AccessObject.ApiAccess, ACL_AccessLevel.AccessLevel1)]
        public List<Model.ApiAccess> Search(int OFF_Id, bool activeOnly)
        {
            // Filtering by activeOnly is left to the procedure, and the first result table is
            // turned into models by FillModelList.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_aaa_get_all",
                "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        private static List<Model.ApiAccess> FillModelList(DataSet ds)
        {
            List<Model.ApiAccess> result = [];
            // Each row of the first table goes through LoadAsSearchResult; an empty table gives an
            // empty list.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Model.ApiAccess model = new();
                model.LoadAsSearchResult(row);
                result.Add(model);
            }
            return result;
        }

        [MethodAccess(AOB_AccessObject.ApiAccess, ACL_AccessLevel.AccessLevel1)]
        public Model.ApiAccess GetSingle(int OFF_Id, int AAA_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_aaa_get_single",
                "OFF_Id", OFF_Id, "AAA_Id", AAA_Id);
            var model = new Model.ApiAccess();
            // AAA_Id 0 gives a blank model for that OFF_Id; any other id must match a row, or
            // Rows[0] throws.
            if (AAA_Id == 0)
            {
                model.OFF_Id = OFF_Id;
            }
            else
            {
                model.Load(ds.Tables[0].Rows[0]);
            }

            //Access
            {
                // The second result table holds the object-access rows and is read for every id,
                // including 0, so the procedure has to return at least two tables or Tables[1]
                // throws.
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    ApiObjectAccess objectAccess = new();
                    objectAccess.Load(row);
                    model.ObjectAccess.Add(objectAccess);
                }
            }

            return model;
        }

        #region Save

        [MethodAccess(AOB_AccessObject.ApiAccess, ACL_AccessLevel.AccessLevel2)]
        [ReferenceIdValue]
        public void Save(Model.ApiAccess mod)
        {
            // The record is saved before its rows so that a new one (AAA_Id 0) already has its
            // stored id when the rows below are linked to it; the (int) cast fails if the scalar
            // is not a boxed int.
            mod.AAA_Id = (int)_databaseAccess.ExecuteScalar("k2_aaa_save", 
                "OFF_Id", mod.OFF_Id,
                "AAA_Id", mod.AAA_Id, 
                "AAA_Name", mod.AAA_Name, 
                "AAA_Descr", mod.AAA_Descr, 
                "AAA_ApiKey", mod.AAA_ApiKey);

            foreach (ApiObjectAccess objectAccess in mod.ObjectAccess)
            {
                // Every row is relinked to the saved record, whatever its SaveAction.
                objectAccess.AAU_AAA_Id = mod.AAA_Id;
                // Rows whose SaveAction is neither Save nor Delete cause no database call.
                switch (objectAccess.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        objectAccess.AAU_Id = (int)_databaseAccess.ExecuteScalar("k2_aaa_save_object_access",
                            "OFF_Id", objectAccess.OFF_Id,
                            "AAU_Id", objectAccess.AAU_Id,
                            "AAU_AAA_Id", objectAccess.AAU_AAA_Id,
                            "AAU_AAO_Id", objectAccess.AAU_AAO_Id);
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_aaa_delete_object_access",
                            "OFF_Id", objectAccess.OFF_Id,
                            "AAU_Id", objectAccess.AAU_Id);
                        // Resetting AAU_Id means the model no longer holds the id of the removed
                        // row.
                        objectAccess.AAU_Id = 0;
                        break;
                }

            }

        }


        #endregion
    }
}
