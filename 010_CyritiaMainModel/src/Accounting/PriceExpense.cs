/*
 * Pairs a price expense id with its type id.
 */
namespace Cyritia.Main.Model.Accounting
{
    public class PriceExpense
    {
        public int PEX_Id { get; set; }
        public int PEX_PET_Id { get; set; }
    }
}
