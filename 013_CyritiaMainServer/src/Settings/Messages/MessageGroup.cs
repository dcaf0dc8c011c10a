/*
 * Reads and writes message groups and their messages by calling stored procedures through the
 * IDatabaseAccess passed to the constructor, which is the only state the class keeps. The list
 * calls Search and SetDefault turn the first result table into models via FillModelList. GetSingle
 * builds one group from three result tables in a fixed order: the group row, its message types and
 * its messages. Save writes the group first and only then calls SaveRows for both message lists,
 * so every message gets the group id the save returned, including a newly created one. Most write
 * methods return the boolean from ExecuteNonQuery, while ChangeOrderAlpha returns false without
 * calling the database.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Settings.Messages
{
    public class MessageGroup : IEditorDataAccess, IMessageGroup, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once in the constructor and exposed through DatabaseAccess; every database call in
        /// the class goes through it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        public MessageGroup(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Read)]
        public Model.MessageGroup GetNew(int OFF_Id)
        {
            return new Model.MessageGroup { OFF_Id = OFF_Id };
        }

        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Read)]
        public List<Model.MessageGroup> SetDefault(int OFF_Id, int MEG_Id)
        {
            // The groups the procedure returns are loaded into the list that is returned.
            var ds = _databaseAccess.ExecuteDataSet("k2_meg_set_default"
                                                        , "OFF_Id", OFF_Id
                                                        , "MEG_Id", MEG_Id
                                                        );

            return FillModelList(ds);
        }
        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Read)]
        public bool SetActive(int OFF_Id, int MEG_Id, bool MEG_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_meg_set_active"
                                             , "OFF_Id", OFF_Id
                                             , "MEG_Id", MEG_Id
                                             , "MEG_Active", MEG_Active
                                             );
        }
        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int MEG_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_meg_check_delete"
                                                                    , "OFF_Id", OFF_Id
                                                                    , "MEG_Id", MEG_Id)) == 0;
        }
    
        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int MEG_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_meg_delete", "OFF_Id", OFF_Id, "MEG_Id", MEG_Id);
        }

        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Edit)]
        public bool ChangeOrder(int OFF_Id, int MEG_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_meg_change_order"
                                                                    , "OFF_Id", OFF_Id
                                                                    , "MEG_Id", MEG_Id
                                                                    , "Up", Up);

        }

        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Edit)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Read)]
        public List<Model.MessageGroup> Search(int OFF_Id, bool activeOnly)
        {
            System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_meg_get_all"
                                                                    , "OFF_Id", OFF_Id
                                                                    , "activeOnly", activeOnly);
        
            return FillModelList(ds);
        }

        /// <summary>
        /// Maps each row of the first table to a group via LoadAsSearchResult; an empty table gives
        /// an empty list, but the data set must hold at least one table. Shared by SetDefault and
        /// Search.
        /// </summary>
        private static List<Model.MessageGroup> FillModelList(System.Data.DataSet ds)
        {
            List<Model.MessageGroup> mods = new List<Model.MessageGroup>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                Model.MessageGroup mod = new Model.MessageGroup();
                mod.LoadAsSearchResult(dr);
                mods.Add(mod);
            }
            return mods;
        }

        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Read)]
        public Model.MessageGroup GetSingle(int OFF_Id, int MEG_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_meg_get_single"
                                                                , "OFF_Id", OFF_Id
                                                                , "MEG_Id", MEG_Id);

            Model.MessageGroup mod = new Model.MessageGroup();
            // For MEG_Id 0 the first table is not read and the group gets only OFF_Id; for any
            // other id a first row must exist or Rows[0] throws.
            if (MEG_Id == 0)
            {
                    mod.OFF_Id = OFF_Id; 
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }
            // The second table fills MessageTypes even when MEG_Id is 0, so a new group still
            // comes back with its list of message types.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                Model.MessageType messageType = new Model.MessageType();
                messageType.Load(dr);
                mod.MessageTypes.Add(messageType);
            }
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                Model.Message mes = new Model.Message();
                mes.Load(dr);
                // A message with MES_PST_Id above 0 is kept apart as a price service type
                // exception, and 0 or below goes into Messages; for example, MES_PST_Id 4 lands in
                // PriceServiceTypeExceptions and 0 lands in Messages.
                if (mes.MES_PST_Id > 0)
                {
                    mod.PriceServiceTypeExceptions.Add(mes);
                }
                else
                {
                    mod.Messages.Add(mes);
                }

            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Edit)]
        [ReferenceIdValue()]
        public void Save(Model.MessageGroup mod)
        {
            // The returned scalar becomes the group's id, so a group passed in as new leaves this
            // call with its stored id; a null result would make the int cast throw.
            mod.MEG_Id = (int)_databaseAccess.ExecuteScalar("k2_meg_save"
                                                                    , "OFF_Id", mod.OFF_Id
                                                                    , "MEG_Id", mod.MEG_Id
                                                                    , "MEG_Name", mod.MEG_Name);
            // Must follow the group save above, because SaveRows stamps MEG_Id onto every message,
            // and before that save a new group's id is not yet known.
            SaveRows(mod.Messages, mod.MEG_Id);
            SaveRows(mod.PriceServiceTypeExceptions, mod.MEG_Id);


        }

        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Reports, ACL_AccessLevel.Read)]
        public ReportAndMessageId GetREPId(int OFF_Id, int MEG_Id, int MET_Id, int PST_Id)
        {

            DataSet ds = _databaseAccess.ExecuteDataSet("k2_met_get_single",
                "OFF_Id", OFF_Id,
                "MEG_Id", MEG_Id,
                "MET_Id", MET_Id,
                "PST_Id", _databaseAccess.NullIfZeroOrEmpty(PST_Id)
            );

            // If no table or no row comes back, an empty ReportAndMessageId is returned instead of
            // throwing; DBNull in MES_REP_Id or MES_Id would still make the casts throw.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return new ReportAndMessageId()
                {
                    REP_Id = (int)ds.Tables[0].Rows[0]["MES_REP_Id"],
                    MES_Id = (int)ds.Tables[0].Rows[0]["MES_Id"]
                };
            }

            return new ReportAndMessageId();
        }

        [MethodAccess(AOB_AccessObject.Message, ACL_AccessLevel.Edit)]
        [ReferenceIdValue()]
        public void SaveRows(IList<Model.Message> models, int MEG_Id)
        {

            // Each message is first pointed at MEG_Id, then the two checks below may override its
            // SaveAction before the switch acts on it.
            foreach (Model.Message mes in models)
            {
                mes.MES_MEG_Id = MEG_Id;
                // A message without a report is never saved: a stored one (MES_Id 7, MES_REP_Id 0)
                // becomes a delete, and an unsaved one (MES_Id 0, MES_REP_Id 0) becomes Nothing.
                // When a report is set, the caller's SaveAction is kept.
                if (mes.MES_Id > 0 && mes.MES_REP_Id == 0)
                {
                    mes.SaveAction = ModelBase.SaveActions.Delete;
                }
                else if (mes.MES_Id == 0 && mes.MES_REP_Id == 0)
                {
                    mes.SaveAction = ModelBase.SaveActions.Nothing;
                }

                switch (mes.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // Saves new and existing rows; the returned scalar becomes MES_Id.
                        mes.MES_Id = (int)_databaseAccess.ExecuteScalar("k2_mes_save"
                                                                            , "OFF_Id", mes.OFF_Id
                                                                            , "MES_Id", mes.MES_Id
                                                                            , "MEG_Id", mes.MES_MEG_Id
                                                                            , "PST_Id", _databaseAccess.NullIfZeroOrEmpty(mes.MES_PST_Id)
                                                                            , "MET_Id", mes.MES_MET_Id
                                                                            , "REP_Id", mes.MES_REP_Id
                                                                            );
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_mes_delete", "OFF_Id", mes.OFF_Id, "MES_Id", mes.MES_Id);
                        // Resetting MES_Id marks the model as no longer stored, so a later save of
                        // the same model creates a new row.
                        mes.MES_Id = 0;
                        break;
                    // A row marked Nothing is not written.
                    default:
                        break;
                }

            }

        }
    }
}
