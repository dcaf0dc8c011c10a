/*
 * Holds OFF_Id and PCC_Id as plain integers that read 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class MatrixPriceCheckResourcePriceListParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
	}
}
