/*
 * Fetches supplier bill period figures from /EconomySupplierBillsPeriodSummary/<method name>/
 * through the injected ICallerBase. GetResourcesInPeriod returns a typed list for a date range.
 * GetCreditPeriodSummary takes the same OFF_Id and range plus one SUP_Id and one SCO_Id, and
 * returns a DataSet.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
	public class PeriodSummary : IPeriodSummary
	{
		private readonly ICallerBase _callerBase;

		public PeriodSummary(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public List<SupplierAndSubcontractorId> GetResourcesInPeriod(Int32 OFF_Id, DateTime startDate, DateTime endDate)
		{
			return _callerBase.RestCall<List<SupplierAndSubcontractorId>>("/EconomySupplierBillsPeriodSummary/GetResourcesInPeriod/", new PeriodSummaryGetResourcesInPeriodParameter() { OFF_Id = OFF_Id, startDate = startDate, endDate = endDate }, null);
		}
		/// <summary>
		/// SUP_Id and SCO_Id are both always sent as given; this method neither drops nor defaults
		/// either one.
		/// </summary>
		public DataSet GetCreditPeriodSummary(Int32 OFF_Id, DateTime startDate, DateTime endDate, Int32 SUP_Id, Int32 SCO_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomySupplierBillsPeriodSummary/GetCreditPeriodSummary/", new PeriodSummaryGetCreditPeriodSummaryParameter() { OFF_Id = OFF_Id, startDate = startDate, endDate = endDate, SUP_Id = SUP_Id, SCO_Id = SCO_Id }, null);
		}
	}
}
