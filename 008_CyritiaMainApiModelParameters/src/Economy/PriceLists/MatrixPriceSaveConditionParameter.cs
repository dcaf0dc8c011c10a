/*
 * Holds integer ids plus three bools, ColumnHeader, RowHeader and mandatory; each bool reads false
 * unless assigned, and nothing here stops both headers from being true.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
	public class MatrixPriceSaveConditionParameter
	{
		public int OFF_Id { get; set; }
		public int PCC_Id { get; set; }
		public int GPC_Id { get; set; }
		public int PCU_Id { get; set; }
		public bool ColumnHeader { get; set; }
		public bool RowHeader { get; set; }
		public bool mandatory { get; set; }
	}
}
