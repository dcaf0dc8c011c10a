/*
 * Declares transaction control and one DataSet read. It filters by CUS_Id, a DateFrom to DateTo
 * range, expiry settings, open, payed and reminder flags, six IPT_ type flags and REG_Id.
 */
using System;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Reports.Queries
{
	public interface IInvoiceSummary
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DataSet GetInvoiceSummaryData(int OFF_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo, bool ExpiredOnly, int ExpiredDays, bool IncludeOpen, bool IncludePayed, bool IncludeReminders, bool IPT_1_Invoice, bool IPT_2_Correction, bool IPT_3_Interest, bool IPT_4_Manual, bool IPT_5_ManualCorrection, bool IPT_6_Kickback, int REG_Id);
	}
}
