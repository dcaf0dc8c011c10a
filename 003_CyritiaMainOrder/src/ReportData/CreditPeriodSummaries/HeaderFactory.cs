/*
 * Creates Header objects that share the cache injected here, so callers pass only the ids and
 * dates.
 */
using System;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.CreditPeriodSummaries
{
	public class HeaderFactory : IHeaderFactory
	{
		private readonly ICache _cache;

		public HeaderFactory( ICache cache )
		{
			_cache = cache;
		}

		public Header Create( int OFF_Id, int SUP_Id, int SCO_Id, DateTime startDate, DateTime endDate )
		{
			return new Header( _cache, OFF_Id, SUP_Id, SCO_Id, startDate, endDate );
		}
	}
}
