/*
 * Creates a credit period summary Header from four ids and a DateTime range.
 */
using NodaTime;
using System;

namespace Cyritia.Main.Order.ReportData.CreditPeriodSummaries
{
	public interface IHeaderFactory
	{
		Header Create(int OFF_Id, int SUP_Id, int SCO_Id, DateTime startDate, DateTime endDate);
	}
}
