/*
 * Creates a driver summary for OFF_Id, VHC_Id, EMP_Id and an MRT_MasterResourceType over a
 * dateFrom to dateTo range.
 */
using Cyritia.Main.Model.Tables;
using System;

namespace Cyritia.Main.Order.ReportData.DriverSummaries
{
	public interface IDriverSummaryFactory
	{
		Order.ReportData.DriverSummaries.DriverSummary Create(int OFF_Id, int VHC_Id, int EMP_Id, MRT_MasterResourceType MRT_Id, DateTime dateFrom, DateTime dateTo);
	}
}
