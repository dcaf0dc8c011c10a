/*
 * Carries OFF_Id, the INH, POC, REG, CUR and USR ids, ACC_Id_BankAccount, a NodaTime LocalDate,
 * nine decimal amounts and a Comment string in one flat parameter object.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class PaymentImportPaymentParameter
    {
        public int OFF_Id { get; set; }
        public int INH_Id { get; set; }
        public int POC_Id { get; set; }
        public int REG_Id { get; set; }
        public LocalDate date { get; set; }
        public int ACC_Id_BankAccount { get; set; }
        public int CUR_Id { get; set; }
        public int USR_Id { get; set; }
        /// <summary>
        /// The eight decimals from here through DepreciationAmountCustomer form four pairs, each
        /// pairing a base value with a Customer-suffixed one, and every decimal stays zero unless
        /// set; ExchangeLoss below has no pair.
        /// </summary>
        public decimal PaymentAmount { get; set; }
        public decimal PaymentAmountCustomer { get; set; }
        public decimal UsedAdvance { get; set; }
        public decimal UsedAdvanceCustomer { get; set; }
        public decimal Receivable_Standard { get; set; }
        public decimal Receivable_Customer { get; set; }
        public decimal DepreciationAmount { get; set; }
        public decimal DepreciationAmountCustomer { get; set; }
        public decimal ExchangeLoss { get; set; }
        public string Comment { get; set; }
    }
}
