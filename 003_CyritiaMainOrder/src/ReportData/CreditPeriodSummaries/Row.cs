/*
 * Builds summary rows from query result rows, with one factory per row kind, each reading its own
 * column names. The private constructor leaves these factories as the only way to make a Row.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.CreditPeriodSummaries
{
	public class Row
	{
		public int SUP_Id { get; set; }
		public int SCO_Id { get; set; }

		public Tuple<int, int> Key => new( SUP_Id, SCO_Id );

		public decimal Taxrate { get; set; }
		/// <summary>
		/// Taxrate is used as a fraction: 0.25 on a net of 200 gives Vat 50 and AmountWithVat 250.
		/// </summary>
		public decimal Vat => Taxrate * NetAmount;
		public decimal NetAmount { get; set; }
		public decimal AmountWithVat => Vat + NetAmount;

		public string Name { get; set; }
		public bool Include { get; set; }

		private Row()
		{
		}

		public static Row CreateTransportRow( DataRow dr )
		{
			// The direct casts throw if a column is DBNull or of another type. Only the id
			// columns, and SumSBA_Value in addition rows, go through the null-check helpers.
			Row r = new()
			{
				SUP_Id = dr[ "SBI_SUP_Id" ].CheckForNullInteger(),
				SCO_Id = dr[ "SBI_SCO_Id" ].CheckForNullInteger(),
				Taxrate = ( decimal ) dr[ "PRI_Taxrate" ],
				NetAmount = ( decimal ) dr[ "SumPRI_Price_Standard" ]
			};
			return r;
		}

		public static Row CreateAdditionRow( DataRow dr )
		{
			Row r = new()
			{
				SUP_Id = dr[ "SBI_SUP_Id" ].CheckForNullInteger(),
				SCO_Id = dr[ "SBI_SCO_Id" ].CheckForNullInteger(),
				Taxrate = ( decimal ) dr[ "SBA_TaxRate" ],
				NetAmount = dr[ "SumSBA_Value" ].CheckForNullDecimal(),
				Name = dr[ "BAT_Name" ].ToString(),
				Include = ( bool ) dr[ "BAT_Include" ]
			};
			return r;
		}

		public static Row CreateFuelExtraRow( DataRow dr )
		{
			Row r = new()
			{
				SUP_Id = dr[ "SBI_SUP_Id" ].CheckForNullInteger(),
				SCO_Id = dr[ "SBI_SCO_Id" ].CheckForNullInteger(),
				Taxrate = ( decimal ) dr[ "PRI_FuelExtraRate" ],
				NetAmount = ( decimal ) dr[ "SumFuelPRI_Price_Standard" ]
			};
			return r;
		}
	}
}
