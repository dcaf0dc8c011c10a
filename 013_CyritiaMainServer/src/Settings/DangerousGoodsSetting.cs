/*
 * Stores dangerous goods settings and each setting's column layout, made of
 * DangerousGoodsColumnControlSetting rows with order and width, through stored procedures on the
 * injected IDatabaseAccess. GetSingle builds a setting and its columns from two result tables.
 * Save writes the setting first, then saves or deletes each column according to its SaveAction
 * under the setting's id. SetDefault and Search both return lists that FillModelList builds from
 * the first result table.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// GetNew, Search and GetSingle require ReadOnly access, and CheckDelete and Delete require
    /// Full. The remaining public methods, including SaveColumnOld, require ReadWrite.
    /// </summary>
    public class DangerousGoodsSetting : IEditorDataAccess, IDangerousGoodsSetting, IDatabaseAccesssProperty
    {
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }
        private readonly IDatabaseAccess _databaseAccess;

        public DangerousGoodsSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.ReadOnly)]
        public Model.DangerousGoodsSetting GetNew(int OFF_Id)
        {
            // Builds the model in memory only, without calling any procedure.
            return new Model.DangerousGoodsSetting
            {
                OFF_Id = OFF_Id
            };
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.ReadWrite)]
        public List<Model.DangerousGoodsSetting> SetDefault(int OFF_Id, int DGS_Id)
        {
            // The returned rows are mapped the same way as Search results, so the procedure's
            // first table must have the search-result shape.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_dgs_set_default", "OFF_Id", OFF_Id, "DGS_Id", DGS_Id);
            return FillModelList(ds);
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.ReadWrite)]
        public bool SetActive(int OFF_Id, int DGS_Id, bool DGS_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dgs_set_active", "OFF_Id", OFF_Id, "DGS_Id", DGS_Id, "DGS_Active", DGS_Active);
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.Full)]
        public bool CheckDelete(int OFF_Id, int DGS_Id)
        {
            // Returns true only when the converted scalar equals 0.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_dgs_check_delete", "OFF_Id", OFF_Id, "DGS_Id", DGS_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.Full)]
        public bool Delete(int OFF_Id, int DGS_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dgs_delete", "OFF_Id", OFF_Id, "DGS_Id", DGS_Id);
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrder(int OFF_Id, int DGS_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.ReadOnly)]
        public List<Model.DangerousGoodsSetting> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_dgs_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        /// <summary>
        /// Only the first table is read, and an empty table gives an empty list.
        /// </summary>
        private static List<Model.DangerousGoodsSetting> FillModelList(DataSet ds)
        {
            List<Model.DangerousGoodsSetting> resultList = new List<Model.DangerousGoodsSetting>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.DangerousGoodsSetting();
                mod.LoadAsSearchResult(dr);
                resultList.Add(mod);
            }
            return resultList;
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.ReadOnly)]
        public Model.DangerousGoodsSetting GetSingle(int OFF_Id, int DGS_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_dgs_get_single", "OFF_Id", OFF_Id, "DGS_Id", DGS_Id);

            Model.DangerousGoodsSetting mod = new();

            // For id 0, the rows of the first table are ignored and only OFF_Id is set on the new
            // model.
            if (DGS_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // For an existing id, the first table must contain at least one row, because
                // Rows[0] throws on an empty table.
                mod.Load(ds.Tables[0].Rows[0]);
            }

            // Columns are loaded for both new and existing settings. The procedure must therefore
            // return a second table even when DGS_Id is 0, and a new setting starts with whatever
            // columns that table lists.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                var dcc = new Model.DangerousGoodsColumnControlSetting();
                dcc.Load(dr);
                mod.Columns.Add(dcc);
            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.ReadWrite)]
        [ReferenceIdValue]
        public void Save(Model.DangerousGoodsSetting mod)
        {
            // The int cast requires the procedure to return an integer. The returned value
            // replaces DGS_Id, so a setting saved with id 0 receives its generated id here, before
            // any column is written.
            mod.DGS_Id = (int)_databaseAccess.ExecuteScalar("k2_dgs_save",
                "OFF_Id", mod.OFF_Id,
                "DGS_Id", mod.DGS_Id,
                "DGS_Name", mod.DGS_Name,
                "DGS_Descr", mod.DGS_Descr);

            // Every column, including those marked for deletion, is stamped with the setting's
            // current id. This lets new columns of a new setting point at the id that was just
            // generated.
            foreach (Model.DangerousGoodsColumnControlSetting dcc in mod.Columns)
            {
                dcc.DOO_DGS_Id = mod.DGS_Id;
                // Only the Save and Delete actions reach the database; a column with any other
                // SaveAction is left as it is.
                switch (dcc.SaveAction)
                {
                    case Model.ModelBase.SaveActions.Save:
                        // The id returned by the procedure is written back into the column, so a
                        // column saved with DOO_Id 0 keeps its new id afterwards.
                        dcc.DOO_Id = (int)_databaseAccess.ExecuteScalar("k2_dgs_save_column",
                            "OFF_Id", dcc.OFF_Id,
                            "DOO_Id", dcc.DOO_Id,
                            "DOO_DCC_Id", dcc.DOO_DCC_Id,
                            "DOO_DGS_Id", dcc.DOO_DGS_Id,
                            "DOO_Order", dcc.DOO_Order,
                            "DOO_Width", dcc.DOO_Width);
                        break;
                    case Model.ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_dgs_delete_column", "OFF_Id", dcc.OFF_Id, "DOO_Id", dcc.DOO_Id);
                        // Resetting DOO_Id to 0 means the in-memory column no longer holds the id
                        // of the row that was just deleted.
                        dcc.DOO_Id = 0;
                        break;
                }
            }
        }

        [MethodAccess(AOB_AccessObject.DangerousGoodsSettings, ACL_AccessLevel.ReadWrite)]
        public int SaveColumnOld(int OFF_Id, int DOO_Id, int DOO_DCC_Id, int DOO_DGS_Id, int DOO_Order, int DOO_Width)
        {
            // Calls the same procedure as the column branch of Save, but takes the values as
            // separate parameters and updates no model. It returns the scalar converted by
            // Util.CheckForNullInteger instead of casting it directly.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_dgs_save_column",
                "OFF_Id", OFF_Id,
                "DOO_Id", DOO_Id,
                "DOO_DCC_Id", DOO_DCC_Id,
                "DOO_DGS_Id", DOO_DGS_Id,
                "DOO_Order", DOO_Order,
                "DOO_Width", DOO_Width));
        }


    }
}
