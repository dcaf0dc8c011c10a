/*
 * Mirrors MatrixPriceGetAllUnitQuantity1ColumnsRowsParameter, except that it carries UnitQuantity1
 * in place of UnitQuantity2; OFF_Id and PCC_Id stay non-nullable.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class MatrixPriceGetAllUnitQuantity2ColumnsRowsParameter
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
		/// This is a nullable decimal, so an unset UnitQuantity1 is null rather than 0.
		/// </summary>
		public decimal? UnitQuantity1 { get; set; }
	}
}
