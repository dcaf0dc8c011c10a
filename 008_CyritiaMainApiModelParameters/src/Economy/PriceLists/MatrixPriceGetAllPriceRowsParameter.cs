/*
 * Carries the same nullable id set as MatrixPriceDeleteParameter, with both UnitQuantity1 and
 * UnitQuantity2 but without the OnlyDeleteMainHub flags; only OFF_Id and PCC_Id are non-nullable.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class MatrixPriceGetAllPriceRowsParameter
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
		/// <summary>
		/// Both quantities are nullable decimals, so null is distinct from 0.
		/// </summary>
		public decimal? UnitQuantity1 { get; set; }
		public decimal? UnitQuantity2 { get; set; }
	}
}
