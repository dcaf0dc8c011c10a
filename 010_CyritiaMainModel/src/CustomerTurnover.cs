/*
 * Holds one row of turnover and delivery figures as flat decimal properties. For both turnover and
 * deliveries there are totals for the current year, the previous year, two years back and last
 * year to date, plus one value per calendar month for the current and the previous year; the
 * latest order date sits alongside them. Load fills every property from a single DataRow whose
 * columns all carry the TRN_ prefix, and nothing in the class computes or combines the values. If
 * the row lacks any of the named columns, the DataRow indexer throws ArgumentException, so the
 * query feeding Load must return the full set.
 */
using System;
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
	/// <summary>
	/// There is no constructor, so the two string properties stay null and every decimal stays 0
	/// until Load runs.
	/// </summary>
	public class CustomerTurnover : ModelBase
	{
		/// <summary>
		/// TurnoverType and TurnoverTypeValue are the only text fields, and Load reads both with
		/// direct string casts instead of the null-checking helpers used for the figures.
		/// </summary>
		public string TurnoverType { get; set; }
		public string TurnoverTypeValue { get; set; }
		/// <summary>
		/// TurnoverCurrent through TurnoverLastYearToDate are the yearly totals; the 24 monthly
		/// properties after them split the current and the previous year by month.
		/// </summary>
		public decimal TurnoverCurrent { get; set; }
		public decimal TurnoverPrevious { get; set; }
		public decimal TurnoverTwoYearsBack { get; set; }
		public decimal TurnoverLastYearToDate { get; set; }
		public decimal TurnoverJanuaryCurrentYear { get; set; }
		public decimal TurnoverFebruaryCurrentYear { get; set; }
		public decimal TurnoverMarchCurrentYear { get; set; }
		public decimal TurnoverAprilCurrentYear { get; set; }
		public decimal TurnoverMayCurrentYear { get; set; }
		public decimal TurnoverJuneCurrentYear { get; set; }
		public decimal TurnoverJulyCurrentYear { get; set; }
		public decimal TurnoverAugustCurrentYear { get; set; }
		public decimal TurnoverSeptemberCurrentYear { get; set; }
		public decimal TurnoverOctoberCurrentYear { get; set; }
		public decimal TurnoverNovemberCurrentYear { get; set; }
		public decimal TurnoverDecemberCurrentYear { get; set; }
		public decimal TurnoverJanuaryPreviousYear { get; set; }
		public decimal TurnoverFebruaryPreviousYear { get; set; }
		public decimal TurnoverMarchPreviousYear { get; set; }
		public decimal TurnoverAprilPreviousYear { get; set; }
		public decimal TurnoverMayPreviousYear { get; set; }
		public decimal TurnoverJunePreviousYear { get; set; }
		public decimal TurnoverJulyPreviousYear { get; set; }
		public decimal TurnoverAugustPreviousYear { get; set; }
		public decimal TurnoverSeptemberPreviousYear { get; set; }
		public decimal TurnoverOctoberPreviousYear { get; set; }
		public decimal TurnoverNovemberPreviousYear { get; set; }
		public decimal TurnoverDecemberPreviousYear { get; set; }
		/// <summary>
		/// This is the only date on the model and is read through Util.CheckForNullDate; all other
		/// figures are decimals.
		/// </summary>
		public DateTime MaxOrderdate { get; set; }

		/// <summary>
		/// The Deliveries group mirrors the Turnover group one for one, with the same four totals
		/// and the same 24 monthly slots, but it is read from TRN_Deliveries columns.
		/// </summary>
		public decimal DeliveriesCurrent { get; set; }
		public decimal DeliveriesPrevious { get; set; }
		public decimal DeliveriesTwoYearsBack { get; set; }
		public decimal DeliveriesLastYearToDate { get; set; }
		public decimal DeliveriesJanuaryCurrentYear { get; set; }
		public decimal DeliveriesFebruaryCurrentYear { get; set; }
		public decimal DeliveriesMarchCurrentYear { get; set; }
		public decimal DeliveriesAprilCurrentYear { get; set; }
		public decimal DeliveriesMayCurrentYear { get; set; }
		public decimal DeliveriesJuneCurrentYear { get; set; }
		public decimal DeliveriesJulyCurrentYear { get; set; }
		public decimal DeliveriesAugustCurrentYear { get; set; }
		public decimal DeliveriesSeptemberCurrentYear { get; set; }
		public decimal DeliveriesOctoberCurrentYear { get; set; }
		public decimal DeliveriesNovemberCurrentYear { get; set; }
		public decimal DeliveriesDecemberCurrentYear { get; set; }
		public decimal DeliveriesJanuaryPreviousYear { get; set; }
		public decimal DeliveriesFebruaryPreviousYear { get; set; }
		public decimal DeliveriesMarchPreviousYear { get; set; }
		public decimal DeliveriesAprilPreviousYear { get; set; }
		public decimal DeliveriesMayPreviousYear { get; set; }
		public decimal DeliveriesJunePreviousYear { get; set; }
		public decimal DeliveriesJulyPreviousYear { get; set; }
		public decimal DeliveriesAugustPreviousYear { get; set; }
		public decimal DeliveriesSeptemberPreviousYear { get; set; }
		public decimal DeliveriesOctoberPreviousYear { get; set; }
		public decimal DeliveriesNovemberPreviousYear { get; set; }
		public decimal DeliveriesDecemberPreviousYear { get; set; }


		/// <summary>
		/// Load copies columns into properties with no arithmetic, so totals such as
		/// TurnoverCurrent are taken as given and are not checked against the monthly values.
		/// </summary>
		public void Load(DataRow dr)
		{
			// Direct string casts throw InvalidCastException when TRN_Type or TRN_TypeValue holds
			// DBNull, so these two columns must be non-null; every figure below goes through a
			// Util.CheckForNull helper instead.
			TurnoverType = (string)dr["TRN_Type"];
			TurnoverTypeValue = (string)dr["TRN_TypeValue"];

			// The total columns are named ThisYear, PreviousYear, TwoYearsBack and LastYearToDate,
			// which differ from the property names Current and Previous, so renaming on either
			// side means updating this mapping.
			TurnoverCurrent = Util.CheckForNullDecimal(dr["TRN_ThisYear"]);
			TurnoverPrevious = Util.CheckForNullDecimal(dr["TRN_PreviousYear"]);
			TurnoverTwoYearsBack = Util.CheckForNullDecimal(dr["TRN_TwoYearsBack"]);
			TurnoverLastYearToDate = Util.CheckForNullDecimal(dr["TRN_LastYearToDate"]);

			// Current-year month columns carry no year suffix: TurnoverMarchCurrentYear comes from
			// TRN_March, while TurnoverMarchPreviousYear comes from TRN_MarchPreviousYear. A new
			// month column must follow the same naming on both sides.
			TurnoverJanuaryCurrentYear = Util.CheckForNullDecimal(dr["TRN_January"]);
			TurnoverFebruaryCurrentYear = Util.CheckForNullDecimal(dr["TRN_February"]);
			TurnoverMarchCurrentYear = Util.CheckForNullDecimal(dr["TRN_March"]);
			TurnoverAprilCurrentYear = Util.CheckForNullDecimal(dr["TRN_April"]);
			TurnoverMayCurrentYear = Util.CheckForNullDecimal(dr["TRN_May"]);
			TurnoverJuneCurrentYear = Util.CheckForNullDecimal(dr["TRN_June"]);
			TurnoverJulyCurrentYear = Util.CheckForNullDecimal(dr["TRN_July"]);
			TurnoverAugustCurrentYear = Util.CheckForNullDecimal(dr["TRN_August"]);
			TurnoverSeptemberCurrentYear = Util.CheckForNullDecimal(dr["TRN_September"]);
			TurnoverOctoberCurrentYear = Util.CheckForNullDecimal(dr["TRN_October"]);
			TurnoverNovemberCurrentYear = Util.CheckForNullDecimal(dr["TRN_November"]);
			TurnoverDecemberCurrentYear = Util.CheckForNullDecimal(dr["TRN_December"]);

			TurnoverJanuaryPreviousYear = Util.CheckForNullDecimal(dr["TRN_JanuaryPreviousYear"]);
			TurnoverFebruaryPreviousYear = Util.CheckForNullDecimal(dr["TRN_FebruaryPreviousYear"]);
			TurnoverMarchPreviousYear = Util.CheckForNullDecimal(dr["TRN_MarchPreviousYear"]);
			TurnoverAprilPreviousYear = Util.CheckForNullDecimal(dr["TRN_AprilPreviousYear"]);
			TurnoverMayPreviousYear = Util.CheckForNullDecimal(dr["TRN_MayPreviousYear"]);
			TurnoverJunePreviousYear = Util.CheckForNullDecimal(dr["TRN_JunePreviousYear"]);
			TurnoverJulyPreviousYear = Util.CheckForNullDecimal(dr["TRN_JulyPreviousYear"]);
			TurnoverAugustPreviousYear = Util.CheckForNullDecimal(dr["TRN_AugustPreviousYear"]);
			TurnoverSeptemberPreviousYear = Util.CheckForNullDecimal(dr["TRN_SeptemberPreviousYear"]);
			TurnoverOctoberPreviousYear = Util.CheckForNullDecimal(dr["TRN_OctoberPreviousYear"]);
			TurnoverNovemberPreviousYear = Util.CheckForNullDecimal(dr["TRN_NovemberPreviousYear"]);
			TurnoverDecemberPreviousYear = Util.CheckForNullDecimal(dr["TRN_DecemberPreviousYear"]);

			// This sits between the turnover and delivery blocks, but the order of the assignments
			// does not matter, because each one reads its own column and no property depends on
			// another.
			MaxOrderdate = Util.CheckForNullDate(dr["TRN_MaxOrderDate"]);

			// Delivery columns put Deliveries after the prefix, so DeliveriesCurrent reads
			// TRN_DeliveriesThisYear and DeliveriesMarchCurrentYear reads TRN_DeliveriesMarch, in
			// line with the turnover naming.
			DeliveriesCurrent = Util.CheckForNullDecimal(dr["TRN_DeliveriesThisYear"]);
			DeliveriesPrevious = Util.CheckForNullDecimal(dr["TRN_DeliveriesPreviousYear"]);
			DeliveriesTwoYearsBack = Util.CheckForNullDecimal(dr["TRN_DeliveriesTwoYearsBack"]);
			DeliveriesLastYearToDate = Util.CheckForNullDecimal(dr["TRN_DeliveriesLastYearToDate"]);
			DeliveriesJanuaryCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesJanuary"]);
			DeliveriesFebruaryCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesFebruary"]);
			DeliveriesMarchCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesMarch"]);
			DeliveriesAprilCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesApril"]);
			DeliveriesMayCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesMay"]);
			DeliveriesJuneCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesJune"]);
			DeliveriesJulyCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesJuly"]);
			DeliveriesAugustCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesAugust"]);
			DeliveriesSeptemberCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesSeptember"]);
			DeliveriesOctoberCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesOctober"]);
			DeliveriesNovemberCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesNovember"]);
			DeliveriesDecemberCurrentYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesDecember"]);

			// Previous-year delivery months combine both parts, for example
			// TRN_DeliveriesMarchPreviousYear for DeliveriesMarchPreviousYear.
			DeliveriesJanuaryPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesJanuaryPreviousYear"]);
			DeliveriesFebruaryPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesFebruaryPreviousYear"]);
			DeliveriesMarchPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesMarchPreviousYear"]);
			DeliveriesAprilPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesAprilPreviousYear"]);
			DeliveriesMayPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesMayPreviousYear"]);
			DeliveriesJunePreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesJunePreviousYear"]);
			DeliveriesJulyPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesJulyPreviousYear"]);
			DeliveriesAugustPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesAugustPreviousYear"]);
			DeliveriesSeptemberPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesSeptemberPreviousYear"]);
			DeliveriesOctoberPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesOctoberPreviousYear"]);
			DeliveriesNovemberPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesNovemberPreviousYear"]);
			DeliveriesDecemberPreviousYear = Util.CheckForNullDecimal(dr["TRN_DeliveriesDecemberPreviousYear"]);
		}
	}
}
