/*
 * Reads and recalculates price data for an office through stored procedures on the injected
 * IDatabaseAccess. GetAdjustPriceRows merges three result sets into one flat list: calculation
 * rows, their service names joined per calculation, and add-service price rows.
 * CheckExistingPriceGeneration narrows a list of calculation ids to those the database reports as
 * already generated. RecalculateCalculations then runs one recalculation per id, each in its own
 * transaction through ExecuteInTransaction, while RecalculateAddServicePrice recalculates one
 * add-service price with a plain call outside any transaction. The logger is used only when a
 * transactional call throws.
 */
using Microsoft.Data.SqlClient;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Specialized;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.PriceLists;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists
{
    public class AdjustPrices : IAdjustPrices, IDatabaseAccesssProperty
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;

        /// <summary>
        /// Exposes the injected database access instance, as IDatabaseAccesssProperty requires.
        /// </summary>
        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        public AdjustPrices(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Expects three result tables in a fixed order, and each index below is read directly, so
        /// the procedure must return all three, even when they are empty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Prices_AdjustPrices, ACL_AccessLevel.View)]
        public List<AdjustPriceRow> GetAdjustPriceRows(int OFF_Id)
        {
            var dataSet = _databaseAccess.ExecuteDataSet(
                "k2_apr_get_adjust_price_rows",
                "OFF_Id", OFF_Id);

            var list = new List<AdjustPriceRow>();
            // First table: one row per price calculation, carrying its CurrentPriceCount and the
            // two selection flags.
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                list.Add(
                    new AdjustPriceRow
                    {
                        OFF_Id = (int)dataRow["OFF_Id"],
                        PCC_Id = (int)dataRow["PCC_Id"],
                        PLI_Id = (int)dataRow["PLI_Id"],
                        CurrentPriceCount = (int)dataRow["CurrentPriceCount"],
                        PCC_Name = dataRow["PCC_Name"].ToString(),
                        PCC_ManualSelection = System.Convert.ToBoolean(dataRow["PCC_ManualSelection"]),
                        PCC_UsePriceFactor = System.Convert.ToBoolean(dataRow["PCC_UsePriceFactor"])
                    });
            }

            // Second table lists service names by PCC_Id. Names are collected until the id
            // changes, then joined into the Services of the matching calculation row, so rows of
            // one PCC_Id must be adjacent or a later run replaces the earlier text. Example:
            // (5,A), (5,B), (6,C) gives 5 = "A, B" and 6 = "C".
            var serviceNames = new List<string>();
            // 0 marks that no group has started yet, so the first row never triggers a flush.
            int previousPccId = 0;
            foreach (DataRow dataRow in dataSet.Tables[1].Rows)
            {
                var PCC_Id = (int)dataRow["PCC_Id"];
                if (previousPccId != (int)dataRow["PCC_Id"] && previousPccId != 0)
                {
                    list.Find(r => r.PCC_Id == previousPccId).Services = string.Join(", ", serviceNames);
                    serviceNames.Clear();
                }

                serviceNames.Add(dataRow["PCO_Name"].ToString());
                previousPccId = (int)dataRow["PCC_Id"];
            }

            // Flushes the last group, which the loop leaves open; skipped when the second table is
            // empty.
            if (previousPccId != 0)
            {
                list.Find(r => r.PCC_Id == previousPccId).Services = string.Join(", ", serviceNames);
            }

            // Third table: add-service price rows keyed by PAP_Id and PAT_Id instead of a
            // calculation, with the price count set to 1.
            foreach (DataRow dataRow in dataSet.Tables[2].Rows)
            {
                list.Add(
                    new AdjustPriceRow
                    {
                        OFF_Id = (int)dataRow["OFF_Id"],
                        PAP_Id = (int)dataRow["PAP_Id"],
                        PAT_Id = (int)dataRow["PAP_PAT_Id"],
                        PLI_Id = (int)dataRow["PLI_Id"],
                        CurrentPriceCount = 1,
                    });
            }

            return list;
        }

        /// <summary>
        /// Each calculation id gets its own transaction, so one failure does not undo the others,
        /// and the result lists only ids whose call and commit both succeeded. Example: ids [5, 7,
        /// 9] with 7 failing return [5, 9].
        /// </summary>
        [MethodAccess(AOB_AccessObject.Prices_AdjustPrices, ACL_AccessLevel.View)]
        public List<int> RecalculateCalculations(int OFF_Id, List<int> PCC_Ids, decimal adjustmentFactor, decimal lowestUnit, decimal? adjustmentFactorResource, decimal? lowestUnitResource, bool createResourceValuesIfMissing, LocalDate? startDate, LocalDate? copyDate)
        {
            var changedIds = new List<int>();
            foreach (var PCC_Id in PCC_Ids)
            {
                var result = ExecuteInTransaction(t => _databaseAccess.ExecuteNonQuery(new ExecuteSettings { Transaction = t },
                    "k2_apr_recalculate_calculation",
                    "OFF_Id", OFF_Id,
                    "PCC_Id", PCC_Id,
                    "AdjustmentFactor", adjustmentFactor,
                    "LowestUnit", lowestUnit,
                    "AdjustmentFactorResource", adjustmentFactorResource,
                    "LowestUnitResource", lowestUnitResource,
                    "CreateResourceValuesIfMissing", createResourceValuesIfMissing,
                    "StartDate", startDate,
                    "CopyDate", copyDate));

                if (result)
                {
                    changedIds.Add(PCC_Id);
                }
            }

            return changedIds;
        }

        [MethodAccess(AOB_AccessObject.Prices_AdjustPrices, ACL_AccessLevel.View)]
        public bool RecalculateAddServicePrice(int OFF_Id, int PAP_Id, decimal adjustmentFactor, decimal lowestUnit, decimal? adjustmentFactorResource, decimal? lowestUnitResource)
        {
            // Runs directly, without ExecuteInTransaction, and returns the database layer's
            // success flag.
            return _databaseAccess.ExecuteNonQuery(
                "k2_apr_recalculate_add_service",
                "OFF_Id", OFF_Id,
                "PAP_Id", PAP_Id,
                "AdjustmentFactor", adjustmentFactor,
                "LowestUnit", lowestUnit,
                "AdjustmentFactorResource", adjustmentFactorResource,
                "LowestUnitResource", lowestUnitResource);
        }

        /// <summary>
        /// Opens a fresh connection and transaction and runs func on it. It commits when func
        /// returns true and rolls back otherwise, and a failing commit also yields false.
        /// Exceptions from func or the commit are logged and rolled back, so the caller gets false
        /// instead of an exception.
        /// </summary>
        private bool ExecuteInTransaction(Func<SqlTransaction, bool> func)
        {
            var t = _databaseAccess.OpenNewConnectionAndBeginTransaction();
            try
            {
                // No transaction could be started, so nothing runs and the call counts as failed.
                if (t is null)
                    return false;

                var result = func(t);
                if (result)
                    result = _databaseAccess.CommitTransactionAndCloseConnection(t);
                else
                    _databaseAccess.RollbackTransactionAndCloseConnection(t);

                return result;
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                _databaseAccess.RollbackTransactionAndCloseConnection(t);
                return false;
            }
        }

        /// <summary>
        /// Modifies PCC_Ids in place and returns that same list, so the caller's list is narrowed
        /// too. Example: [3, 4, 8], where the procedure reports 4 and 8, leaves [4, 8]. Duplicate
        /// input ids that exist are kept.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Prices_AdjustPrices, ACL_AccessLevel.View)]
        public List<int> CheckExistingPriceGeneration(int OFF_Id, List<int> PCC_Ids, LocalDate? startDate)
        {
            // Create the datatable with the parameter type OfficeIdAndId (2 columns: OFF_Id and XXX_Id).
            var table = new DataTable();
            table.Columns.Add("OFF_Id", typeof(int));
            table.Columns.Add("XXX_Id", typeof(int));

            // Add the selected PCC_Ids.
            foreach (var id in PCC_Ids)
            {
                table.Rows.Add(OFF_Id, id);
            }

            // Execute the stored procedure and get the dataset.
            var dataSet = _databaseAccess.ExecuteDataSet(
                new ExecuteSettings { ReadOnly = true },
                "k2_apr_check_existing_price_generation",
                "ids=tabletype:OfficeIdAndId", table,
                "StartDate", startDate);

            // Create an ID list of existing generated calculations.
            var PCC_Ids_Existing = new HashSet<int>();
            // A set keeps the membership test inside RemoveAll to one lookup per id.
            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                PCC_Ids_Existing.Add((int)dataRow["PCC_Id"]);
            }

            // Remove non-existing generated calculations from the selected IDs list.
            PCC_Ids.RemoveAll(id => !PCC_Ids_Existing.Contains(id));

            // Return the list with only the existing generated calculations.
            return PCC_Ids;
        }
    }
}
