/*
 * Holds the header of a credit period summary report: office, supplier and subcontractor ids, the
 * date range, and three row lists. Callers fill the lists through the list references, because
 * only the setters are private. Every sum is recomputed from the rows on each read. Supplier,
 * Subcontractor and Office are fetched from the cache on each read using the current ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Time = Cyritia.Main.AdjustedTime.Time;

namespace Cyritia.Main.Order.ReportData.CreditPeriodSummaries
{
	public class Header
	{
		protected readonly ICache _cache;

		public int OFF_Id { get; set; }
		public int SUP_Id { get; set; }
		public int SCO_Id { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }

		public List<Row> TransportRows { get; private set; } = new();
		public decimal SumTransportNetAmount => TransportRows.Sum( t => t.NetAmount );
		public decimal SumTransportNetAmountWithVat => TransportRows.Sum( t => t.AmountWithVat );

		public List<Row> AdditionRows { get; private set; } = new();
		public decimal SumAdditionNetAmount => AdditionRows.Sum( a => a.NetAmount );
		public decimal SumAdditionNetAmountWithVat => AdditionRows.Sum( a => a.AmountWithVat );

		public List<Row> FuelExtraRows { get; private set; } = new();
		public decimal SumFuelExtraNetAmount => FuelExtraRows.Sum( f => f.NetAmount );

		public decimal SumIncludedAdditionsNetAmount => AdditionRows.Where( i => i.Include ).Sum( a => a.NetAmount );

		/// <summary>
		/// Fuel extra rows are left out. For example, transport nets of 100 and 50 plus additions
		/// of 20 (included) and 30 (not included) give 170.
		/// </summary>
		public decimal TotalPayPerYear => SumTransportNetAmount + SumIncludedAdditionsNetAmount;

		public Supplier Supplier => _cache.Suppliers.GetSingle( OFF_Id, SUP_Id, true );
		public Subcontractor Subcontractor => _cache.Subcontractors.GetSingle( OFF_Id, SCO_Id, true );
		public Office Office => _cache.Offices.GetSingle( OFF_Id );

		/// <summary>
		/// These are field initializers, so both values are taken once when the header is built,
		/// not when it is printed.
		/// </summary>
		public DateTime Today = Time.Today;
		public DateTime Now = Time.Now;

		public Header( ICache cache, int OFF_Id, int SUP_Id, int SCO_Id, DateTime startDate, DateTime endDate )
		{
			_cache = cache;
			this.OFF_Id = OFF_Id;
			this.SUP_Id = SUP_Id;
			this.SCO_Id = SCO_Id;
			StartDate = startDate;
			EndDate = endDate;
		}
	}
}
