/*
 * Holds identifiers, a date and a list of TransactionItem entries as settable properties, without
 * any validation.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingDeleteAndSaveBillTransactionsParameter
{
    public        int               OFF_Id          { get; set; }
    public        int               SBI_Id          { get; set; }
    public        int               SLT_SLB_Id      { get; set; }
    public        int               SLT_REG_Id      { get; set; }
    /// <summary>
    /// A NodaTime LocalDate holds a calendar date with no time of day and no time zone.
    /// </summary>
    public        NodaTime.LocalDate SLT_Date       { get; set; }
    public        List<TransactionItem> transactionItems { get; set; }
}
