/*
 * Manages invoice admin fee groups for an office and the fee rows inside each group, using stored
 * procedures called through the injected IDatabaseAccess with alternating name and value
 * parameters. GetSingle reads a two-table result: the group comes from the first table and its
 * fees from the second. Save writes the group before its fees so each fee can carry the group's
 * id, then reloads the group through GetSingle. Search fills its models through
 * LoadAsSearchResult, while GetSingle uses Load and also reads the fee rows.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices.InvoiceAdminFees;
using Cyritia.Main.Utility;
using InvoiceAdminFeeGroupModel = Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup;
using InvoiceAdminFeeModel = Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFee;

namespace Cyritia.Main.Server.Economy.Invoices.InvoiceAdminFees
{
    /// <summary>
    /// Invoicing Group for additional fees.
    /// 
    /// K2_IAG_INVOICE_ADMIN_FEE_GROUP
    /// </summary>
    public class InvoiceAdminFeeGroup : IEditorDataAccess, IInvoiceAdminFeeGroup, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Gateway shared by every method, set once in the constructor and readonly afterwards.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public InvoiceAdminFeeGroup(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.Read)]
        public InvoiceAdminFeeGroupModel GetNew(int OFF_Id)
        {
            // Unsaved group with only OFF_Id set; IAG_Id stays 0, the value GetSingle treats as a
            // new group.
            return new InvoiceAdminFeeGroupModel
            {
                OFF_Id = OFF_Id
            };
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.Read)]
        public List<InvoiceAdminFeeGroupModel> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_iag2_get_all", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "activeOnly",
                activeOnly
            });
            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table; each row goes through LoadAsSearchResult instead of the Load
        /// used by GetSingle, and no rows gives an empty list.
        /// </summary>
        private static List<InvoiceAdminFeeGroupModel> FillModelList(DataSet ds)
        {
            List<InvoiceAdminFeeGroupModel> list = new List<InvoiceAdminFeeGroupModel>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                InvoiceAdminFeeGroupModel mod = new InvoiceAdminFeeGroupModel();
                mod.LoadAsSearchResult(row);
                list.Add(mod);
            }
            return list;
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Returns false for any input without a database call.
            return false;
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.ReadWrite)]
        public InvoiceAdminFeeGroupModel GetSingle(int OFF_Id, int IAG_Id)
        {
            // The query runs for id 0 too, but in that case its result is not used.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_iag2_get_single", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IAG_Id",
                IAG_Id
            });
            InvoiceAdminFeeGroupModel invoiceAdminFeeGroup = new InvoiceAdminFeeGroupModel();
            // For id 0 the group is new, carries only OFF_Id and gets no fees. Otherwise the first
            // table must hold the group row, and each row of the second table becomes one fee
            // added to AdminFees; an empty second table leaves the group with no fees.
            if (IAG_Id == 0)
            {
                invoiceAdminFeeGroup.OFF_Id = OFF_Id;
            }
            else
            {
                invoiceAdminFeeGroup.Load(ds.Tables[0].Rows[0]);
                foreach (DataRow row in ds.Tables[1].Rows)
                {
                    InvoiceAdminFeeModel mod = new InvoiceAdminFeeModel(row);
                    invoiceAdminFeeGroup.AdminFees.Add(mod);
                }
            }
            return invoiceAdminFeeGroup;
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.ReadWrite)]
        [ReferenceIdValue]
        public InvoiceAdminFeeGroupModel Save(InvoiceAdminFeeGroupModel mod)
        {
            // The group is saved first because each fee below is stored with IAF_IAG_Id taken from
            // mod.IAG_Id. For a new group, a returned id such as 12 replaces 0 before any fee is
            // written, so its fees are linked to group 12.
            mod.IAG_Id = (int)_databaseAccess.ExecuteScalar("k2_iag_save", new object[10]
            {
                "OFF_Id",
                mod.OFF_Id,
                "IAG_Id",
                mod.IAG_Id,
                "IAG_CUR_Id",
                mod.IAG_CUR_Id,
                "IAG_TAX_Id",
                mod.IAG_TAX_Id,
                "IAG_Name",
                mod.IAG_Name
            });
            foreach (InvoiceAdminFeeModel adminFee in mod.AdminFees)
            {
                // Each fee is handled by its SaveAction: Save writes it and stores the returned
                // id, and Delete removes it. Any other action matches no case and leaves the fee
                // untouched. Each fee sends its own OFF_Id, not the group's.
                switch (adminFee.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        adminFee.IAF_Id = (int)_databaseAccess.ExecuteScalar("k2_iaf_save", new object[10]
                        {
                        "OFF_Id",
                        adminFee.OFF_Id,
                        "IAF_Id",
                        adminFee.IAF_Id,
                        "IAF_IAG_Id",
                        mod.IAG_Id,
                        "IAF_NetValueFrom",
                        adminFee.IAF_NetValueFrom,
                        "IAF_Fee",
                        adminFee.IAF_Fee
                        });
                        // Resetting the action to Nothing keeps a later Save on the same object
                        // from writing this fee again.
                        adminFee.SaveAction = ModelBase.SaveActions.Nothing;
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_iaf_delete", new object[4]
                        {
                        "OFF_Id",
                        adminFee.OFF_Id,
                        "IAF_Id",
                        adminFee.IAF_Id
                        });
                        // Clearing the id leaves the in-memory fee without a stored record id.
                        adminFee.IAF_Id = 0;
                        break;
                }
            }
            // The returned model is freshly loaded from the database and reflects the fees written
            // or removed above; the passed mod keeps the changed ids and actions but is not the
            // object returned.
            return GetSingle(mod.OFF_Id, mod.IAG_Id);
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrder(int OFF_Id, int IAG_Id, bool up)
        {
            // The direction flag is sent as "up", and the move itself happens in the procedure;
            // the result is ExecuteNonQuery's boolean.
            return _databaseAccess.ExecuteNonQuery("k2_iag_change_order", new object[6]
            {
                "OFF_Id",
                OFF_Id,
                "IAG_Id",
                IAG_Id,
                "up",
                up
            });
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.Full)]
        public bool CheckDelete(int OFF_Id, int IAG_Id)
        {
            // Returns true only when the scalar converted by Util.CheckForNullInteger equals 0.
            // Delete does not call this, so callers that need the guard must call it first.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_iag_check_delete", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IAG_Id",
                IAG_Id
            })) == 0;
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.Full)]
        public bool Delete(int OFF_Id, int IAG_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_iag_delete", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IAG_Id",
                IAG_Id
            });
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.ReadWrite)]
        public bool SetActive(int OFF_Id, int IAG_Id, bool IAG_Active)
        {
            // The desired state is sent as IAG_Active along with the group key; the boolean result
            // comes from ExecuteNonQuery.
            return _databaseAccess.ExecuteNonQuery("k2_iag_set_active", new object[6]
            {
                "OFF_Id",
                OFF_Id,
                "IAG_Id",
                IAG_Id,
                "IAG_Active",
                IAG_Active
            });
        }
        [MethodAccess(AOB_AccessObject.InvoiceAdminFee, ACL_AccessLevel.ReadWrite)]
        public bool SetDefault(int OFF_Id, int IAG_Id)
        {
            // Only the office and group ids are sent; whatever marking a default implies for the
            // other groups is decided inside the procedure.
            return _databaseAccess.ExecuteNonQuery("k2_iag_set_default", new object[4]
            {
                "OFF_Id",
                OFF_Id,
                "IAG_Id",
                IAG_Id
            });
        }
    }
}
