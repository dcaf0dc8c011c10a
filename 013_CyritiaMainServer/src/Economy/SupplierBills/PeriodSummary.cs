/*
 * Reads supplier-bill credit data for a date range. GetResourcesInPeriod turns the rows of a
 * period query into supplier and subcontractor id pairs. GetCreditPeriodSummary takes one such
 * SUP_Id and SCO_Id pair with a date range and returns the summary as a raw DataSet.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Cyritia.Main.Server.Economy.SupplierBills
{
	public class PeriodSummary : IPeriodSummary, IDatabaseAccesssProperty
	{
		private readonly IDatabaseAccess _databaseAccess;

		public IDatabaseAccess DatabaseAccess
		{
			get
			{
				return _databaseAccess;
			}
		}

		public PeriodSummary(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Read)]
		public List<SupplierAndSubcontractorId> GetResourcesInPeriod(int OFF_Id, DateTime startDate, DateTime endDate)
		{
			var creditPeriodResourcesDs = this._databaseAccess.ExecuteDataSet("k2_sbi_get_resources_in_period_for_summary",
				"OFF_Id", OFF_Id,
				"StartDate", startDate, 
				"EndDate", endDate);

			var list = new List<SupplierAndSubcontractorId>();
			// Each row becomes one pair carrying the caller's OFF_Id. The SBI_SUP_Id and
			// SBI_SCO_Id columns are converted through Util.CheckForNullInteger, and an empty
			// table gives an empty list.
			foreach (System.Data.DataRow dr in creditPeriodResourcesDs.Tables[0].Rows)
			{
				list.Add(new SupplierAndSubcontractorId()
				{
					OFF_Id = OFF_Id,
					SUP_Id = Util.CheckForNullInteger(dr["SBI_SUP_Id"]),
					SCO_Id = Util.CheckForNullInteger(dr["SBI_SCO_Id"])
				});
			}

			return list;
		}

		[MethodAccess(AOB_AccessObject.Economy, ACL_AccessLevel.Read)]
		public System.Data.DataSet GetCreditPeriodSummary(int OFF_Id, DateTime startDate, DateTime endDate, int SUP_Id, int SCO_Id)
		{
			// Runs with a 300-second timeout setting instead of the default.
			return this._databaseAccess.ExecuteDataSet(
				new ExecuteSettings()
				{
					TimeoutSeconds = 300
				}, "k2_repq_get_credit_period_summary",
				"OFF_Id", OFF_Id,
				"StartDate", startDate,
				"EndDate", endDate,
				"SUP_Id", SUP_Id,
				"SCO_Id", SCO_Id
				);
		}
	}
}
