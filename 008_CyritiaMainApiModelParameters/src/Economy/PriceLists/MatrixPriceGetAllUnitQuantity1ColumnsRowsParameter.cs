/*
 * Carries the same nullable id set as MatrixPriceGetAllPriceRowsParameter but only UnitQuantity2,
 * leaving out UnitQuantity1; OFF_Id and PCC_Id are the only non-nullable members.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class MatrixPriceGetAllUnitQuantity1ColumnsRowsParameter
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
		/// The single quantity here is a nullable decimal, so null stays distinct from 0.
		/// </summary>
		public decimal? UnitQuantity2 { get; set; }
	}
}
