/*
 * Creates report objects that share the injected logger, cache and global data. The delivery
 * helper is wrapped in Lazy, so it is resolved only on the first Create call, and that same
 * instance is then passed to every later confirmation.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using Data = Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.ReportData.CustomerDailyConfirmations
{
	public class CustomerDailyConfirmationFactory : ICustomerDailyConfirmationFactory
	{
		private readonly ICyritiaLogger _cyritiaLogger;
		private readonly Lazy<Data.IDeliveryHelper> _deliveryHelper;
		private readonly ICache _cache;
		private readonly IGlobalData _globalData;

		public CustomerDailyConfirmationFactory( ICyritiaLogger cyritiaLogger, Lazy<Data.IDeliveryHelper> deliveryHelper, ICache cache, IGlobalData globalData )
		{
			_cyritiaLogger = cyritiaLogger;
			_deliveryHelper = deliveryHelper;
			_cache = cache;
			_globalData = globalData;
		}

		public CustomerDailyConfirmation Create() { return new CustomerDailyConfirmation( _cyritiaLogger, _deliveryHelper.Value, _cache, _globalData ); }
	}
}
