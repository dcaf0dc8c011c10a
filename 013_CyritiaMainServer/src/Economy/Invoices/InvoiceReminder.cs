/*
 * Wraps the invoice reminder stored procedures for one office (OFF_Id) behind access-checked
 * methods: reading, searching, creating, closing and deleting reminder occasions and their
 * reminders, with separate checks run before deletion. Each method sends its arguments as named
 * parameters to exactly one procedure. It returns either the raw result or a light conversion of
 * it: a model list, a bool or an int. No state is kept between calls besides the injected database
 * access. The code itself enforces no order, so pairing CheckDeleteOccasion with DeleteOccasion,
 * or a CreateOccasion result with CreateReminder's IRO_Id, is left to callers.
 */
using Microsoft.Data.SqlClient;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using ModelInvoiceReminder = Cyritia.Main.Model.Economy.Invoices.InvoiceReminder;
using ModelReminder = Cyritia.Main.Model.InvoiceReminder;
using ModelInvoiceReminderOccasion = Cyritia.Main.Model.InvoiceReminderOccasion;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoiceReminder : IInvoiceReminder, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Only shared state: set once by the constructor and also exposed through DatabaseAccess;
        /// every method sends its procedure call through it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public InvoiceReminder(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Runs the occasion procedure and turns each row of its first table into an occasion
        /// model, keeping row order. When Util.DataSetNothing flags the data set, it returns null
        /// rather than an empty list, so callers must check for null. LatestOnly is forwarded
        /// unchanged for the procedure to apply.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Read)]
        public List<ModelInvoiceReminderOccasion> GetOccasions2(int OFF_Id, bool LatestOnly)
        {
            List<ModelInvoiceReminderOccasion> dataModel = new List<ModelInvoiceReminderOccasion>();
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_inv_rem_get_occasions",
                "OFF_Id", OFF_Id,
                "LatestOnly", LatestOnly);
            if (Util.DataSetNothing(dataSet))
            {
                return null;
            }
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ModelInvoiceReminderOccasion model = new ModelInvoiceReminderOccasion();
                model.Load(row);
                dataModel.Add(model);
            }
            return dataModel;
        }

        /// <summary>
        /// Typed form of SearchInvoicesReminders: it takes the same arguments and runs the same
        /// search, then loads each row of the first result table into a reminder model. As in
        /// GetOccasions2, a data set flagged by Util.DataSetNothing gives null, not an empty list.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Read)]
        public List<ModelReminder> SearchInvoicesReminders2(int OFF_Id, ModelInvoiceReminder.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly, int REG_Id)
        {
            List<ModelReminder> dataModel = new List<ModelReminder>();
            DataSet dataSet = SearchInvoicesReminders(OFF_Id, SearchMode, SearchKey, DateFrom, DateTo, OpenOnly, UnpaidOnly, REG_Id);

            if (Util.DataSetNothing(dataSet))
            {
                return null;
            }
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                ModelReminder model = new ModelReminder();
                model.Load(row);
                dataModel.Add(model);
            }
            return dataModel;
        }

        /// <summary>
        /// Translates the SearchModes value into the text code the search procedure expects, then
        /// passes it with the other filters. For example, CustomerName becomes "CUSNAME" and
        /// InvoiceNo becomes "INVNO".
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Read)]
        public DataSet SearchInvoicesReminders(int OFF_Id, ModelInvoiceReminder.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly, int REG_Id)
        {
            // Stays null for any SearchModes value the switch does not list, because there is no
            // default branch; SearchMode is then sent as null.
            string search_mode = null;

            switch (SearchMode)
            {
                case ModelInvoiceReminder.SearchModes.CustomerNo:
                    search_mode = "CUSCODE";
                    break;
                case ModelInvoiceReminder.SearchModes.CustomerName:
                    search_mode = "CUSNAME";
                    break;
                case ModelInvoiceReminder.SearchModes.IRO_Id:
                    search_mode = "IROID";
                    break;
                case ModelInvoiceReminder.SearchModes.InvoiceNo:
                    search_mode = "INVNO";
                    break;
                case ModelInvoiceReminder.SearchModes.DeliveryNo:
                    search_mode = "DELID";
                    break;
                case ModelInvoiceReminder.SearchModes.FreightBillNo:
                    search_mode = "FREIGHTBILL";
                    break;
            }

            // Only the two dates go through NullIfZeroOrEmpty; SearchKey, the two flags and REG_Id
            // are passed unchanged.
            return _databaseAccess.ExecuteDataSet("k2_inv_rem_search_reminders",
                                        "OFF_Id", OFF_Id,
                                        "SearchMode", search_mode,
                                        "SearchKey", SearchKey,
                                        "DateFrom", _databaseAccess.NullIfZeroOrEmpty(DateFrom),
                                        "DateTo", _databaseAccess.NullIfZeroOrEmpty(DateTo),
                                        "OpenOnly", OpenOnly,  // OpenOnly
                                        "UnpaidOnly", UnpaidOnly,  // UnpaidOnly
                                        "REG_Id", REG_Id); // REG_Id  
        }

        /// <summary>
        /// Returns the bool from ExecuteNonQuery for the delete procedure and does not call
        /// CheckDeleteReminder itself.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Delete)]
        public bool DeleteInvoiceReminder(int OFF_Id, int IRE_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_inv_rem_delete_reminder",
                                      "OFF_Id", OFF_Id,
                                      "IRE_Id", IRE_Id);
        }

        /// <summary>
        /// Asks the procedure whether the occasion may be deleted and converts its scalar to a bool
        /// through Util.CheckForNullBool.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Delete)]
        public bool CheckDeleteOccasion(int OFF_Id, int IRO_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_inv_rem_check_delete_occasion",
                                      "OFF_Id", OFF_Id,
                                      "IRO_Id", IRO_Id));

        }

        /// <summary>
        /// Reminder counterpart of CheckDeleteOccasion, keyed by IRE_Id instead of IRO_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Delete)]
        public bool CheckDeleteReminder(int OFF_Id, int IRE_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_inv_rem_check_delete_reminder",
                                      "OFF_Id", OFF_Id,
                                      "IRE_Id", IRE_Id));

        }

        /// <summary>
        /// Guarded by Modify access since it changes data, so only users with modify rights on
        /// occasions can close one.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Modify)]
        public bool CloseOccasion(int OFF_Id, int IRO_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_inv_rem_close_occasion",
                 "OFF_Id", OFF_Id,
                 "IRO_Id", IRO_Id);
        }

        /// <summary>
        /// Deletes without running CheckDeleteOccasion, so a caller that needs that check must run
        /// it first.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Delete)]
        public bool DeleteOccasion(int OFF_Id, int IRO_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_inv_rem_delete_occasion",
                                     "OFF_Id", OFF_Id,
                                     "IRO_Id", IRO_Id);
        }

        /// <summary>
        /// Returns the procedure's scalar as an int through Util.CheckForNullInteger. Here REG_Id
        /// goes through NullIfZeroOrLessOrEmpty, whereas CreateReminder and the search pass REG_Id
        /// unchanged.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Modify)]
        public int CreateOccasion(int OFF_Id, int USR_Id, int REG_Id, DateTime IRO_CreateDate)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inv_rem_create_occasion",
                                             "OFF_Id", OFF_Id,
                                             "USR_Id", USR_Id,
                                             "REG_Id", _databaseAccess.NullIfZeroOrLessOrEmpty(REG_Id),
                                             "IRO_CreateDate", IRO_CreateDate));
        }

        /// <summary>
        /// Adds reminders to occasion IRO_Id using IRT_Id and Days. recreateExisting is forwarded
        /// as RecreateExisting for the procedure to act on.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Modify)]
        public bool CreateReminder(int OFF_Id, int IRO_Id, int IRT_Id, int REG_Id, int Days, bool recreateExisting)
        {
            return _databaseAccess.ExecuteNonQuery("k2_inv_rem_create_reminder",
                                     "OFF_Id", OFF_Id,
                                     "IRO_Id", IRO_Id,
                                     "IRT_Id", IRT_Id,
                                     "REG_Id", REG_Id,
                                     "Days", Days,
                                     "RecreateExisting", recreateExisting);
        }

        /// <summary>
        /// Office-wide check that takes no occasion id; Util.CheckForNullBool converts the scalar.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceReminderOccasion, ACL_AccessLevel.Read)]
        public bool CheckExistsOpenOccasions(int OFF_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_inv_rem_check_exists_open_occasions",
                                                     "OFF_Id", OFF_Id));
        }
    }
}
