/*
 * Holds a Procedure name, an OFF_Id and a list of SimpleSqlParameters; the string and the list
 * stay null unless assigned.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Statistics
{
	public class StatisticsInputControlGetDataParameter
	{
		public string Procedure { get; set; }
        public int OFF_Id { get; set; }
        public List<SimpleSqlParameters> simpleParameters { get; set; }
	}
}
