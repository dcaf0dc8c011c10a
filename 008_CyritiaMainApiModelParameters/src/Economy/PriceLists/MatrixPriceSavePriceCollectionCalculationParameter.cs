/*
 * Holds OFF_Id and PCC_Id plus seven PCC_ bools, each false unless assigned; the class sets no
 * rule between them, so PCC_UseBestPrice and PCC_UseWorstPrice can both be true.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class MatrixPriceSavePriceCollectionCalculationParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		public bool PCC_AllowAny { get; set; }
		public bool PCC_UseBestPrice { get; set; }
		public bool PCC_UseWorstPrice { get; set; }
		public bool PCC_UseStepPrice { get; set; }
		public bool PCC_UseScalePrice { get; set; }
		public bool PCC_UsePriceFactor { get; set; }
		public bool PCC_StepBestScaleUnit2 { get; set; }
	}
}
