/*
 * Holds one price line: the ids linking it to a delivery, item, service, expense, shipment,
 * address or crediting unit, and paired Standard/Customer price, resource value and tax amounts.
 * ART_Id derives the accounting rule target from PRI_PPT_Id on every read.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model.Accounting
{
    public class Price
    {
        public int OFF_Id { get; set; }
        public int PRI_TAX_Id { get; set; }
        public int PRI_DEL_Id { get; set; }
        public int PRI_PIT_Id { get; set; }
        public int PRI_PAS_Id { get; set; }
        public int PRI_PEX_Id { get; set; }
        public int PRI_DEX_Id { get; set; }
        public int PRI_SHI_Id { get; set; }
        public int PRI_ADR_Id { get; set; }
        public int PRI_RCU_Id { get; set; }
        public int PRI_PLI_Id { get; set; }
        public int PRI_PCC_Id { get; set; }
        public int PRI_PPT_Id { get; set; }
        public int PRI_RPC_Id { get; set; }
        public int PRI_CUR_Id_Customer { get; set; }
        public decimal PRI_Price_Standard { get; set; }
        public decimal PRI_ResourceValue_Standard { get; set; }
        public decimal PRI_Tax_Standard { get; set; }
        public decimal PRI_Price_Customer { get; set; }
        public decimal PRI_ResourceValue_Customer { get; set; }
        public decimal PRI_Tax_Customer { get; set; }
        public decimal PRI_TaxRate { get; set; }
        public int PCC_PAE_Id { get; set; }
        /// <summary>
        /// Casting the int to PPT_PricePriceType never throws, so any PRI_PPT_Id outside
        /// AddService, Expense and DirectExpense falls through to Delivery. This includes values
        /// with no enum member. For example, PRI_PPT_Id equal to (int)PPT_PricePriceType.Expense
        /// yields Expense.
        /// </summary>
        public ART_AccountingRuleTarget ART_Id
        {
            get
            {
                switch ((PPT_PricePriceType)PRI_PPT_Id)
                {
                    case PPT_PricePriceType.AddService:
                        return ART_AccountingRuleTarget.AddService;
                    case PPT_PricePriceType.Expense:
                        return ART_AccountingRuleTarget.Expense;
                    case PPT_PricePriceType.DirectExpense:
                        return ART_AccountingRuleTarget.DirectExpense;
                    default:
                        return ART_AccountingRuleTarget.Delivery;
                }
            }
        }
    }
}
