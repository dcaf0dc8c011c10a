/*
 * Gathers what a customer daily confirmation report prints: office and customer data, the
 * requesting user, and the deliveries in a date range. LoadOrders sets the ids and dates and then
 * loads the deliveries through the delivery helper; until it succeeds, Orders stays null. Office,
 * Customer and CurrentUser are looked up in the cache on each read. Every CUS_ property reads
 * through Customer, so each read repeats that lookup.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Utility;
using Data = Cyritia.Main.Order.Data;
using Model = Cyritia.Main.Model;
using Time = Cyritia.Main.AdjustedTime.Time;

namespace Cyritia.Main.Order.ReportData.CustomerDailyConfirmations
{
	public class CustomerDailyConfirmation
	{
		protected readonly ICyritiaLogger _cyritiaLogger;
		protected readonly Data.IDeliveryHelper _deliveryHelper;
		protected readonly ICache _cache;
		protected readonly IGlobalData _globalData;

		/// <summary>
		/// Captured once when the object is built, like Now below.
		/// </summary>
		public DateTime Today = Time.Today;
		public DateTime Now = Time.Now;

		private int _OFF_Id;
		private int _CUS_Id;
		private DateTime _dateFrom;
		private DateTime _dateTo;

		private List<Data.Delivery> _orders;

		public int OFF_Id { get => _OFF_Id; 
			set => _OFF_Id = value; }
		public string OFF_Name => Office.OFF_Name;
		public int CUS_Id { get => _CUS_Id; 
			set => _CUS_Id = value; }

		public string CUS_CustomerNumber => Customer.CUS_CustomerNumber;
		public string CUS_CustomerCode => Customer.CUS_CustomerCode;
		public string CUS_Name => Customer.CUS_Name;
		public string CUS_OrgNo => Customer.CUS_OrgNo;
		public string CUS_Phone1 => Customer.CUS_Phone1;
		public string CUS_Phone2 => Customer.CUS_Phone2;
		public string CUS_FaxNo => Customer.CUS_FaxNo;
		public string CUS_EmailAddress => Customer.CUS_EmailAddress;
		public string CUS_Info => Customer.CUS_Info;
		public string CUS_InvRef => Customer.CUS_InvRef;

		public string CUS_AddrLine1Inv => Customer.CUS_AddrLine1Inv;
		public string CUS_AddrLine2Inv => Customer.CUS_AddrLine2Inv;
		public string CUS_AddrLine3Inv => Customer.CUS_AddrLine3Inv;
		public string CUS_InfoInv => Customer.CUS_InfoInv;
		public string CUS_CompanyInv => Customer.CUS_CompanyInv;
		public string CUS_StreetInv => Customer.CUS_StreetInv;
		public string CUS_StreetNoInv => Customer.CUS_StreetNoInv;
		public string CUS_ZipCodeInv => Customer.CUS_ZipCodeInv;
		public string CUS_CityInv => Customer.CUS_CityInv;
		public string CUS_StateInv => Customer.CUS_StateInv;

		/// <summary>
		/// Unlike the other customer properties, this one yields an empty string when the customer
		/// or its invoice country is missing.
		/// </summary>
		public string CUS_CountryInv => Customer?.CountryInvoice?.COU_Name ?? "";

		public DateTime DateFrom { get => _dateFrom;
			set => _dateFrom = value; }
		public DateTime DateTo { get => _dateTo;
			set => _dateTo = value; }

		public List<Data.Delivery> Orders => _orders;

		public Customer Customer => _cache.Customers.GetSingle( OFF_Id, CUS_Id, true );
		public Office Office => _cache.Offices.GetSingle( OFF_Id );
		/// <summary>
		/// Uses the user id from global data, not an id passed to this object.
		/// </summary>
		public ApplicationUser CurrentUser => _cache.ApplicationUsers.GetSingle( OFF_Id, _globalData.USR_Id, true );

		/// <summary>
		/// Strips the time of day, so a dateFrom at 14:30 becomes midnight of the same day.
		/// </summary>
		private void LoadData( int OFF_Id, int CUS_Id, DateTime dateFrom, DateTime dateTo )
		{
			_OFF_Id = OFF_Id;
			_CUS_Id = CUS_Id;
			_dateFrom = dateFrom.Date;
			_dateTo = dateTo.Date;
		}

		/// <summary>
		/// Returns false after logging any exception. By then the ids and dates are already set,
		/// and Orders keeps whatever it held before the failed call.
		/// </summary>
		public bool LoadOrders( int OFF_Id, int CUS_Id, DateTime dateFrom, DateTime dateTo, List<Model.Order.Delivery> deliveries )
		{
			try
			{
				LoadData( OFF_Id, CUS_Id, dateFrom, dateTo );
				_orders = _deliveryHelper.LoadMultiple( deliveries, false );
				return true;
			}
			catch ( Exception exc )
			{
				_cyritiaLogger.LogError( exc, "" );
				return false;
			}
		}

		public CustomerDailyConfirmation( ICyritiaLogger cyritiaLogger, Data.IDeliveryHelper deliveryHelper, ICache cache, IGlobalData globalData )
		{
			_cyritiaLogger = cyritiaLogger;
			_deliveryHelper = deliveryHelper;
			_cache = cache;
			_globalData = globalData;
		}
	}
}
