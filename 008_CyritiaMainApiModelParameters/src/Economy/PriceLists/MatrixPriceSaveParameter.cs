/*
 * Carries the same nullable id set as MatrixPriceGetAllPriceRowsParameter, but the quantities are
 * named PGP_UnitQuantity1 and PGP_UnitQuantity2, and six more nullable PGP_ decimals hold prices
 * and resource values.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class MatrixPriceSaveParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		public int? PVT_Id { get; set; }
		public int? MAS_Id { get; set; }
		public int? PZO_Id_From { get; set; }
		public int? PZO_Id_To { get; set; }
		public int? PZO_Id_Address { get; set; }
		public int? HUB_Id_From { get; set; }
		public int? HUB_Id_To { get; set; }
		public int? HUB_Id_Address { get; set; }
		public int? RDI_Id_From { get; set; }
		public int? RDI_Id_To { get; set; }
		public int? RDI_Id_Address { get; set; }
		public int? TAR_Id { get; set; }
		public int? PRO_Id { get; set; }
		public int? ADT_Id { get; set; }
		public decimal? PGP_UnitQuantity1 { get; set; }
		public decimal? PGP_UnitQuantity2 { get; set; }
		public decimal? PGP_Price { get; set; }
		public decimal? PGP_ResourceValue { get; set; }
		/// <summary>
		/// The minimum and maximum values are independent nullables; nothing here checks that a
		/// minimum stays at or below its maximum.
		/// </summary>
		public decimal? PGP_MinimumPrice { get; set; }
		public decimal? PGP_MaximumPrice { get; set; }
		public decimal? PGP_MinimumResourceValue { get; set; }
		public decimal? PGP_MaximumResourceValue { get; set; }
	}
}
