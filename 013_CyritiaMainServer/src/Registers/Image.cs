/*
 * Handles image records: creating blank models, listing, loading one, checking deletion, deleting
 * and saving through stored procedures on the injected IDatabaseAccess. Search rows become models
 * through FillModelList, and a single record is loaded from the first row of its result. Save
 * sends the name, data and dimensions and writes the returned id back into the model.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
    public class Image : IEditorDataAccess, IImage, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Image(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Image)]
        public Cyritia.Main.Model.Image GetNew(int OFF_Id)
        {
            // Creates an unsaved model for the office without touching the database.
            var model = new Cyritia.Main.Model.Image();
            model.OFF_Id = OFF_Id;

            return model;
        }

        [MethodAccess(AOB_AccessObject.Image, ACL_AccessLevel.Write)]
        public bool SetActive(int OFF_Id, int IMG_Id, bool IMG_Active)
        {
            throw new NotSupportedException();
        }

        [MethodAccess(AOB_AccessObject.Image, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int IMG_Id)
        {
            // True only when the converted scalar equals 0. A result of 1, for example, gives
            // false. Delete does not run this check itself.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_img_check_delete",
                "OFF_Id", OFF_Id,
                "IMG_Id", IMG_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.Image, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int IMG_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_img_delete",
                "IMG_Id", IMG_Id);
        }

        [MethodAccess(AOB_AccessObject.Image)]
        public List<Cyritia.Main.Model.Image> Search(int OFF_Id, bool activeOnly)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_img_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        /// <summary>
        /// Uses only the first table and turns each row into one model through LoadAsSearchResult.
        /// No rows gives an empty list.
        /// </summary>
        static List<Cyritia.Main.Model.Image> FillModelList(DataSet ds)
        {
            var modelList = new List<Cyritia.Main.Model.Image>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var model = new Cyritia.Main.Model.Image();
                model.LoadAsSearchResult(row);

                modelList.Add(model);
            }

            return modelList;
        }

        [MethodAccess(AOB_AccessObject.Image)]
        public Cyritia.Main.Model.Image GetSingle(int OFF_Id, int IMG_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_img_get_single",
                "OFF_Id", OFF_Id,
                "IMG_Id", IMG_Id);

            var mod = new Cyritia.Main.Model.Image();
            // For IMG_Id 0 the query result is discarded and a blank model for the office is
            // returned. Any other id is loaded from the first row of the first table.
            if (IMG_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.Image, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(Cyritia.Main.Model.Image mod)
        {
            // The returned scalar is cast to int and becomes mod.IMG_Id, so after saving a new
            // image the model carries its assigned id.
            mod.IMG_Id = (int)_databaseAccess.ExecuteScalar("k2_img_save",
                "IMG_Id", mod.IMG_Id,
                "IMG_Name", mod.IMG_Name,
                "IMG_Data=Image", mod.IMG_Data,
                "IMG_Width", mod.IMG_Width,
                "IMG_Height", mod.IMG_Height
            );
        }

        [MethodAccess(AOB_AccessObject.Image, ACL_AccessLevel.Write)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            throw new NotSupportedException();
        }

        [MethodAccess(AOB_AccessObject.Image, ACL_AccessLevel.Write)]
        public bool ChangeOrder(int OFF_Id, int itemId, bool up)
        {
            throw new NotSupportedException();
        }
    }
}
