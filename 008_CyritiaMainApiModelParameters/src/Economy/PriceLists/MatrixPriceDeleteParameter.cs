/*
 * OFF_Id and PCC_Id are the only non-nullable integers; every other id and both unit quantities
 * are nullable, so a caller can leave any of them null, and the two bools default to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class MatrixPriceDeleteParameter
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
		public decimal? UnitQuantity1 { get; set; }
		public decimal? UnitQuantity2 { get; set; }
		/// <summary>
		/// Both OnlyDeleteMainHub flags are plain bools and stay false unless they are set.
		/// </summary>
		public bool OnlyDeleteMainHub_From { get; set; }
		public bool OnlyDeleteMainHub_To { get; set; }
	}
}
