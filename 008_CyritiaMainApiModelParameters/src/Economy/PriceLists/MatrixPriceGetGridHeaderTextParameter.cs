/*
 * Holds three settable integers, OFF_Id, PCC_Id and GPC_Id, which default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class MatrixPriceGetGridHeaderTextParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		public int GPC_Id { get; set; }
	}
}
