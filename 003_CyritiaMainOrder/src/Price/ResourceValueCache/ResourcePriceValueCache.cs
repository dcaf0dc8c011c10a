/*
 * Caches per-month resource values and answers running-total queries over them. ResourceCache keys
 * a ValuePeriod by resource office, employee or vehicle, SCO_Id and month start, and creates it on
 * first use. Creating a ValuePeriod loads that month's rows from the price data source once. The
 * rows are grouped by order date into ValueDay, then by DEL_Id into Delivery, and each Delivery
 * holds its crediting units. GetRunningTotal sums every value that comes before a given day,
 * delivery and crediting unit within the month, so values stored later are seen only after the
 * cache is cleared.
 */
using System;
using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.ResourceValueCache
{
	internal class CreditingUnit
	{
		public int OFF_Id { get; set; }
		public int RCU_Id { get; set; }
		public decimal Value { get; set; }

		public CreditingUnit(int OFF_Id, int RCU_Id, decimal value)
		{
			this.OFF_Id = OFF_Id;
			this.RCU_Id = RCU_Id;
			Value = value;
		}
	}

	internal class Delivery
	{
		public int OFF_Id { get; set; }
		public int DEL_Id { get; set; }
		private decimal? _value;
		/// <summary>
		/// Computed on first read as the sum of the crediting units and cached in _value. Both
		/// mutators reset the cache to null, so unit values must change through them to keep the
		/// sum current.
		/// </summary>
		public decimal Value
		{
			get
			{
				if (!_value.HasValue)
				{
					var value = default(decimal);
					foreach (CreditingUnit creditingUnit in _creditingUnits)
					{
						value += creditingUnit.Value;
					}
					_value = value;
				}
				return _value.Value;
			}
		}

		private readonly List<CreditingUnit> _creditingUnits = new List<CreditingUnit>();

		public Delivery(int OFF_Id, int DEL_Id)
		{
			this.OFF_Id = OFF_Id;
			this.DEL_Id = DEL_Id;
		}

		public void AddCreditingUnit(int RCU_Id, decimal value)
		{
			_creditingUnits.Add(new CreditingUnit(OFF_Id, RCU_Id, value));
			_value = null;
		}

		/// <summary>
		/// Updates every unit with that RCU_Id, so duplicate ids all take the new value. An unknown
		/// id changes nothing but still resets the cached sum.
		/// </summary>
		public void UpdateCreditUnitValue(int RCU_Id, decimal value)
		{
			foreach (CreditingUnit creditingUnit in _creditingUnits)
			{
				if (creditingUnit.RCU_Id == RCU_Id)
				{
					creditingUnit.Value = value;
				}
			}
			_value = null;
		}

		/// <summary>
		/// Sums only units with a strictly lower RCU_Id, so the unit asked for is excluded. For
		/// example, with units 1, 2 and 3 worth 5, 3 and 4, asking for unit 3 gives 8.
		/// </summary>
		public decimal GetRunningTotal(int OFF_Id, int RCU_Id)
		{
			var value = default(decimal);
			foreach (CreditingUnit creditingUnit in _creditingUnits)
			{
				if (creditingUnit.RCU_Id < RCU_Id)
				{
					value += creditingUnit.Value;
				}
			}
			return value;
		}
	}

	public class ResourceCache
	{
		private readonly Dictionary<Tuple<int, int, int, int, LocalDate>, ValuePeriod> _valuePeriods = new Dictionary<Tuple<int, int, int, int, LocalDate>, ValuePeriod>();
		protected readonly IValuePeriodFactory _valuePeriodFactory;
		protected readonly ICache _cache;

		public ResourceCache(IValuePeriodFactory valuePeriodFactory, ICache cache)
		{
			_valuePeriodFactory = valuePeriodFactory;
			_cache = cache;
		}

		/// <summary>
		/// Dropping every period makes the next lookup query the data source again.
		/// </summary>
		public void Clear() => _valuePeriods.Clear();

		/// <summary>
		/// The period always covers the whole calendar month of the order date. startDate is day 1,
		/// and endDate is the first day of the next month minus one day, so an order in a 30-day
		/// month covers days 1 to 30.
		/// </summary>
		public ValuePeriod GetValuePeriod(int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, LocalDate DEL_OrderDate)
		{
			Tuple<int, int, int, int, LocalDate> key;
			LocalDate startDate = new(DEL_OrderDate.Year, DEL_OrderDate.Month, 1);
			LocalDate endDate = new LocalDate(DEL_OrderDate.AddMonths(1).Year, DEL_OrderDate.AddMonths(1).Month, 1).AddDays(-1);
			// An employee-type resource office keys on the employee with the vehicle zeroed; every
			// other type keys on the vehicle with the employee zeroed.
			if (_cache.Offices.GetSingle(OFF_Id_Resource).OFF_MRT_Id == MRT_MasterResourceType.Employee)
			{
				key = new Tuple<int, int, int, int, LocalDate>(OFF_Id_Resource, EMP_Id, 0, SCO_Id, startDate);
			}
			else
			{
				key = new Tuple<int, int, int, int, LocalDate>(OFF_Id_Resource, 0, VHC_Id, SCO_Id, startDate);
			}
			// On a miss the period is built, which runs the data source query, and stored; later
			// calls for any date in the same month reuse it.
			if (!_valuePeriods.TryGetValue(key, out var value))
			{
				value = _valuePeriodFactory.Create(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, startDate, endDate);
				_valuePeriods.Add(key, value);
			}
			return value;
		}
	}

	public class ResourceCacheFactory: IResourceCacheFactory
	{
		private readonly Lazy<IValuePeriodFactory> _valuePeriodFactory;
		private readonly ICache _cache;

		public ResourceCacheFactory(Lazy<IValuePeriodFactory> valuePeriodFactory, ICache cache)
		{
			_valuePeriodFactory = valuePeriodFactory;
			_cache = cache;
		}

		public ResourceCache Create()
		{
			return new ResourceCache(_valuePeriodFactory.Value, _cache);
		}
	}

	public class ValueDay
	{
		public LocalDate Date { get; set; }
		/// <summary>
		/// Recomputed on every read from the deliveries' cached values.
		/// </summary>
		public decimal Value
		{
			get
			{
				var value = default(decimal);
				foreach (Delivery delivery in _deliveries)
				{
					value += delivery.Value;
				}
				return value;
			}
		}

		private readonly List<Delivery> _deliveries = new List<Delivery>();
		private readonly Dictionary<int, Delivery> _deliveriesLookup = new Dictionary<int, Delivery>();

		/// <summary>
		/// Creates the Delivery the first time a DEL_Id appears. _deliveries keeps insertion order
		/// for iteration, and _deliveriesLookup gives direct matching by id.
		/// </summary>
		public void AddCreditingUnit(int OFF_Id, int DEL_Id, int RCU_Id, decimal value)
		{
			if (!_deliveriesLookup.TryGetValue(DEL_Id, out var delivery))
			{
				delivery = new Delivery(OFF_Id, DEL_Id);
				_deliveries.Add(delivery);
				_deliveriesLookup.Add(DEL_Id, delivery);
			}
			delivery.AddCreditingUnit(RCU_Id, value);
		}

		/// <summary>
		/// Counts whole deliveries with a lower DEL_Id and, for the matching delivery, only its
		/// units below RCU_Id; higher ids are skipped. For example, with delivery 7 worth 10,
		/// asking for delivery 9 unit 2 gives 10 plus delivery 9's units below 2.
		/// </summary>
		public decimal GetRunningTotal(int OFF_Id, int DEL_Id, int RCU_Id)
		{
			var value = default(decimal);
			foreach (Delivery delivery in _deliveries)
			{
				if (delivery.DEL_Id < DEL_Id)
				{
					value += delivery.Value;
				}
				else if (delivery.DEL_Id == DEL_Id)
				{
					value += delivery.GetRunningTotal(OFF_Id, RCU_Id);
				}
			}
			return value;
		}
	}

	public class ValuePeriod
	{
		private readonly List<ValueDay> _days = new List<ValueDay>();
		private readonly Dictionary<LocalDate, ValueDay> _daysLookup = new Dictionary<LocalDate, ValueDay>();
		protected readonly IPrice _priceDataSource;
		public int OFF_Id_Resource { get; set; }
		public int EMP_Id { get; set; }
		public int VHC_Id { get; set; }
		public int SCO_Id { get; set; }
		public LocalDate StartDate { get; set; }
		public List<ValueDay> Days => _days;
		public Tuple<int, int, int, int, LocalDate> Key => new Tuple<int, int, int, int, LocalDate>(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, StartDate);

		public ValuePeriod(
			IPrice priceDataSource,
			int OFF_Id_Resource,
			int EMP_Id,
			int VHC_Id,
			int SCO_Id,
			LocalDate StartDate,
			LocalDate EndDate)
		{
			_priceDataSource = priceDataSource;
			this.OFF_Id_Resource = OFF_Id_Resource;
			this.EMP_Id = EMP_Id;
			this.VHC_Id = VHC_Id;
			this.SCO_Id = SCO_Id;
			this.StartDate = StartDate;
			// Loading happens in the constructor, so each new period costs one query. The direct
			// casts require OFF_Id, DEL_Id and RCU_Id to be int and Value to be decimal.
			System.Data.DataSet dataSet = _priceDataSource.GetResourceValuesForPeriod(OFF_Id_Resource, EMP_Id, VHC_Id, SCO_Id, StartDate, EndDate);
			foreach (System.Data.DataRow dataRow in dataSet.Tables[0].Rows)
			{
				LocalDate deliveryDate = Util.CheckForNullLocalDate(dataRow["DEL_OrderDate"]);
				GetValueDay(deliveryDate).AddCreditingUnit(
					(int)dataRow["OFF_Id"],
					(int)dataRow["DEL_Id"],
					(int)dataRow["RCU_Id"],
					(decimal)dataRow["Value"]
				);
			}
		}

		private ValueDay GetValueDay(LocalDate date)
		{
			if (!_daysLookup.TryGetValue(date, out var valueDay))
			{
				valueDay = new ValueDay()
				{ Date = date };
				_days.Add(valueDay);
				_daysLookup.Add(date, valueDay);
			}
			return valueDay;
		}

		/// <summary>
		/// Adds the full value of every earlier day in the period, then the partial total within
		/// the order date's own day. A date with no rows gets an empty ValueDay added, which
		/// contributes zero.
		/// </summary>
		public decimal GetRunningTotal(int OFF_Id, int DEL_Id, int RCU_Id, LocalDate DEL_OrderDate)
		{
			var value = default(decimal);
			foreach (ValueDay valueDay in _days)
			{
				if (valueDay.Date < DEL_OrderDate)
				{
					value += valueDay.Value;
				}
			}
			value += GetValueDay(DEL_OrderDate).GetRunningTotal(OFF_Id, DEL_Id, RCU_Id);
			return value;
		}
	}

	public class ValuePeriodFactory: IValuePeriodFactory
	{
		private readonly IPrice _priceDataSource;

		public ValuePeriodFactory(IPrice priceDataSource)
		{
			_priceDataSource = priceDataSource;
		}

		public ValuePeriod Create(int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, LocalDate StartDate,
			LocalDate EndDate)
		{
			return new ValuePeriod(
				_priceDataSource,
				OFF_Id_Resource,
				EMP_Id,
				VHC_Id,
				SCO_Id,
				StartDate,
				EndDate
			);
		}
	}
}
