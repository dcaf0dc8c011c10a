/*
 * Manages order reception rules through stored procedures on the IDatabaseAccess given to the
 * constructor, which is the class's only state. Search and GetSingleNew read rules, and
 * FillModelList turns the first result table into search-result models. SaveNew writes a rule and
 * stores the id the database returns back on the model. Delete removes a rule, and CheckDelete
 * tests whether it may be removed. The ordering and activation members return false without
 * calling the database.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.OrderSettings;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Settings.OrderSettings
{
    public class OrderRule : IEditorDataAccess, IOrderRule, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Assigned once in the constructor; every database call in the class uses it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return this._databaseAccess; }
        }

        public OrderRule(IDatabaseAccess databaseAccess)
        {
            this._databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Order_Reception_Rule, ACL_AccessLevel.Delete)]
        public Boolean Delete(Int32 OFF_Id, Int32 ORU_Id)
        {
            return (this._databaseAccess).ExecuteNonQuery("k2_oru_delete", "OFF_Id", OFF_Id, "ORU_Id", ORU_Id);
        }

        [MethodAccess(AOB_AccessObject.Order_Reception_Rule, ACL_AccessLevel.Delete)]
        
        public Boolean CheckDelete(Int32 OFF_Id, Int32 ORU_Id)
        {
            return Util.CheckForNullInteger((this._databaseAccess).ExecuteScalar("k2_oru_check_delete", "OFF_Id", OFF_Id, "ORU_Id", ORU_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.Order_Reception_Rule, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Order_And_Request, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Read)]
        public OrderReceptionRule GetNew(Int32 OFF_Id)
        {
            return new OrderReceptionRule { OFF_Id = OFF_Id };
        }

        [MethodAccess(AOB_AccessObject.Order_Reception_Rule, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Order_And_Request, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Read)]
        public List<OrderReceptionRule> Search(Int32 OFF_Id, Boolean activeOnly)
        {
            var ds = (this._databaseAccess).ExecuteDataSet("k2_oru_get_all", "OFF_Id", OFF_Id);
            return FillModelList(ds);
        }

        /// <summary>
        /// Turns each row of the first table into a rule via LoadAsSearchResult; a table with no
        /// rows gives an empty list.
        /// </summary>
        private static List<OrderReceptionRule> FillModelList(System.Data.DataSet ds)
        {
            List<OrderReceptionRule> mods = new List<OrderReceptionRule>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                OrderReceptionRule mod = new OrderReceptionRule();
                mod.LoadAsSearchResult(dr);
                mods.Add(mod);
            }

            return mods;
        }

        [MethodAccess(AOB_AccessObject.Order_Reception_Rule, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Order_And_Request, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Read)]
        public OrderReceptionRule GetSingleNew(Int32 OFF_Id, Int32 ORU_Id)
        {
            var ds = (this._databaseAccess).ExecuteDataSet("k2_oru_get_single", "OFF_Id", OFF_Id, "ORU_Id", ORU_Id);
            var mod = new OrderReceptionRule();

            // ORU_Id 0 stands for a new rule, so the first table is skipped and only OFF_Id is
            // set; for any other id a first row must be present or Rows[0] throws.
            if (ORU_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            
            }


            return mod;
        }

        [MethodAccess(AOB_AccessObject.Order_Reception_Rule, ACL_AccessLevel.Edit)]
        [ReferenceIdValue()]
        public void SaveNew(OrderReceptionRule mod)
        {
            // The procedure's scalar is written back as ORU_Id, so a rule saved with ORU_Id 0
            // comes back with its new id; a null result makes the int cast throw.
            mod.ORU_Id = (int) (this._databaseAccess).ExecuteScalar("k2_oru_save_new"
                                                                    , "OFF_Id", mod.OFF_Id
                                                                    , "ORU_Id", mod.ORU_Id
                                                                    , "ORU_OSE_Id", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_OSE_Id)
                                                                    , "ORU_CUS_Id_Reference_Trigger", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_CUS_Id_Reference_Trigger)
                                                                    , "ORU_CUS_Id_From_Trigger", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_CUS_Id_From_Trigger)
                                                                    , "ORU_CUS_Id_To_Trigger", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_CUS_Id_To_Trigger)
                                                                    , "ORU_CUS_Id_From", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_CUS_Id_From)
                                                                    , "ORU_CUS_Id_To", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_CUS_Id_To)
                                                                    , "ORU_CUS_ID_Payer", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_CUS_Id_Payer)
                                                                    , "ORU_PLI_Id", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_PLI_Id)
                                                                    , "ORU_PST_Id", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_PST_Id)
                                                                    , "ORU_PVT_Id", (this._databaseAccess).NullIfZeroOrEmpty(mod.ORU_PVT_Id)
                                                                    );
        }

        /// <summary>
        /// Order rules have no order or active flag of their own, so these change nothing and always return false.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Order_Reception_Rule, ACL_AccessLevel.Write)]
        public bool ChangeOrder(int OFF_Id, int ORU_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.Order_Reception_Rule, ACL_AccessLevel.Write)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.Order_Reception_Rule, ACL_AccessLevel.Write)]
        public bool SetActive(int OFF_Id, int ORU_Id, bool ORU_Active)
        {
            return false;
        }
    }
}
