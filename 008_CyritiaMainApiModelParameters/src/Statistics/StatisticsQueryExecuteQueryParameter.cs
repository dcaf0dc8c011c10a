/*
 * Carries an OFF_Id, a Procedure string and a List of SimpleSqlParameters; both reference members
 * are null unless set.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Statistics
{
	public class StatisticsQueryExecuteQueryParameter
	{
		public int OFF_Id { get; set; }

		public string Procedure { get; set; }

		public List<SimpleSqlParameters> simpleParameters { get; set; }
	}
}
