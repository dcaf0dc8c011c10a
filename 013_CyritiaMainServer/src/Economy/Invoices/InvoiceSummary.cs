/*
 * Serves invoice summaries for an office. A customer search returns one model per customer with
 * its linked IES ids attached, and two pass-through queries fetch the header and the detail data
 * for printing one customer's summary. SearchCustomers2 makes one procedure call and reads
 * customers from the first result table. It then joins the second table onto them through a
 * dictionary keyed by CUS_Id. The print methods return the procedure's DataSet unchanged for the
 * caller to read.
 */
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json;
using ModelInvoiceSummaryCustomerData = Cyritia.Main.Model.InvoiceSummaryCustomerData;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoiceSummary : IInvoiceSummary, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Only SearchCustomers2 uses it, to record an exception before returning null.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;

        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public InvoiceSummary(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Search mode, keyword and DaysExpired are fixed here ("CUSCODE", "%", 0). Callers choose
        /// only the dates, the open and paid switches, the IPT type flags and REG_Id, which
        /// defaults to 0.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceSummary, ACL_AccessLevel.Read)]
        public List<ModelInvoiceSummaryCustomerData> SearchCustomers2(int OFF_Id, DateTime DateFrom, DateTime DateTo, bool ExpiredOnly, bool IncludeOpen, bool IncludePayed, bool IPT_1_Invoice, bool IPT_2_Correction, bool IPT_3_Interest, bool IPT_4_Manual, bool IPT_5_ManualCorrection, bool IPT_6_Kickback, int REG_Id = 0)
        {
            try
            {
                var dataSet = _databaseAccess.ExecuteDataSet("k2_isu_search_customers",
                                              "OFF_Id", OFF_Id,
                                              "SearchMode", "CUSCODE",
                                              "KeyWord", "%",
                                              "DateFrom", DateFrom,
                                              "DateTo", DateTo,
                                              "ExpiredOnly", ExpiredOnly,
                                              "DaysExpired", 0,
                                              "IncludeOpen", IncludeOpen,
                                              "IncludePayed", IncludePayed,
                                              "IPT_1_Invoice", IPT_1_Invoice,
                                              "IPT_2_Correction", IPT_2_Correction,
                                              "IPT_3_Interest", IPT_3_Interest,
                                              "IPT_4_Manual", IPT_4_Manual,
                                              "IPT_5_ManualCorrection", IPT_5_ManualCorrection,
                                              "IPT_6_Kickback", IPT_6_Kickback,
                                              "REG_Id", REG_Id);

                if (Util.DataSetNothing(dataSet))
                {
                    return null;
                }

                // Maps CUS_Id to the model already in result, so the second table attaches ids to
                // the same objects the caller receives. If a CUS_Id repeats in the first table,
                // both models stay in result but the map keeps only the last, and only that one
                // receives ids.
                Dictionary<int, ModelInvoiceSummaryCustomerData> map = new Dictionary<int, ModelInvoiceSummaryCustomerData>();
                List<ModelInvoiceSummaryCustomerData> result = new List<ModelInvoiceSummaryCustomerData>();

                foreach (DataRow row in dataSet.Tables[0].Rows)
                {
                    ModelInvoiceSummaryCustomerData model = new ModelInvoiceSummaryCustomerData();
                    model.Load(row);
                    result.Add(model);
                    map[model.CUS_Id] = model;
                }

                // The second table holds CUS_Id and IES_Id pairs, and each pair adds its IES_Id to
                // the matching customer's IES_Ids. For example, pairs (7, 31) and (7, 32) give
                // customer 7 both ids. Pairs whose CUS_Id has no customer row are dropped without
                // notice.
                foreach (DataRow row2 in dataSet.Tables[1].Rows)
                {
                    // These direct casts throw if either column is DBNull or not an int, and the
                    // catch below then turns the whole search into null.
                    int cus_id = (int)row2["CUS_Id"];
                    int ies_id = (int)row2["IES_Id"];

                    if (map.TryGetValue(cus_id, out var cust))
                    {
                        cust.IES_Ids.Add(ies_id);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing second table, is logged and reported as null,
                // the same value an empty data set gives, so callers cannot tell the two apart.
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
        }

        [MethodAccess(AOB_AccessObject.InvoiceSummary, ACL_AccessLevel.Read)]
        public DataSet PrintGetHeader(int OFF_Id, int CUS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_isu_print_get_header",
                                                  "OFF_Id", OFF_Id,
                                                  "CUS_Id", CUS_Id);
        }

        /// <summary>
        /// Unlike SearchCustomers2, this takes DaysExpired and IncludeReminders from the caller,
        /// and it passes the dates and REG_Id without null conversion.
        /// </summary>
        [MethodAccess(AOB_AccessObject.InvoiceSummary, ACL_AccessLevel.Read)]
        public DataSet PrintGetData(int OFF_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo, bool ExpiredOnly, int DaysExpired, bool IncludeOpen, bool IncludePayed, bool IncludeReminders, bool IPT_1_Invoice, bool IPT_2_Correction, bool IPT_3_Interest, bool IPT_4_Manual, bool IPT_5_ManualCorrection, bool IPT_6_Kickback, int REG_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_isu_print_get_data",
                                     "OFF_Id", OFF_Id,
                                     "CUS_Id", CUS_Id,
                                     "DateFrom", DateFrom,
                                     "DateTo", DateTo,
                                     "ExpiredOnly", ExpiredOnly,
                                     "DaysExpired", DaysExpired,
                                     "IncludeOpen", IncludeOpen,
                                     "IncludePayed", IncludePayed,
                                     "IncludeReminders", IncludeReminders,
                                     "IPT_1_Invoice", IPT_1_Invoice,
                                     "IPT_2_Correction", IPT_2_Correction,
                                     "IPT_3_Interest", IPT_3_Interest,
                                     "IPT_4_Manual", IPT_4_Manual,
                                     "IPT_5_ManualCorrection", IPT_5_ManualCorrection,
                                     "IPT_6_Kickback", IPT_6_Kickback,
                                     "REG_Id", REG_Id);
        }
    }
}
