/*
 * Holds identifiers, a date and a TransactionItem list as settable properties, and the list stays
 * null unless it is assigned.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingSaveTransactionParameter
{
    public        int               OFF_Id          { get; set; }
    public        int               SLT_SLB_Id      { get; set; }
    public        int               SLT_REG_Id      { get; set; }
    /// <summary>
    /// A NodaTime LocalDate is a date with no time of day.
    /// </summary>
    public        NodaTime.LocalDate SLT_Date       { get; set; }
    public        List<TransactionItem> transactionItems { get; set; }
}
