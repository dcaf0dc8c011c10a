/*
 * Holds one delivery that may be invoiced, with its ids and amount filled from a row by Load. The
 * linked Customer and CustomerProject objects and the five Matches flags are never read from the
 * row and are left for other code to assign.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model.CreateInvoices;

public class InvoiceCandidateDelivery : ModelBase
{
    public int DEL_Id { get; set; }
    public int CUS_Id { get; set; }
    public int PST_Id { get; set; }
    public int CPR_Id { get; set; }
    public decimal InvoiceAmount { get; set; }
    public CustomerInfo Customer { get; set; }
    public CustomerProjectInfo CustomerProject { get; set; }

    /// <summary>
    /// Yields an empty name when no project is attached, so callers need no null check.
    /// </summary>
    public string CPR_Name => CustomerProject == null ? "" : CustomerProject.CPR_Name;

    public bool MatchesCustomerInvoiceIntervalFilter { get; set; }
    public bool MatchesCustomerFilter { get; set; }
    public bool MatchesServiceTypeFilter { get; set; }
    public bool MatchesCustomerProjectFilter { get; set; }
    public bool MatchesDeliveryFilter { get; set; }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        DEL_Id = (int)dr["DEL_Id"];
        CUS_Id = (int)dr["CUS_Id"];
        PST_Id = (int)dr["PST_Id"];
        CPR_Id = Util.CheckForNullInteger(dr["CPR_Id"]);
        // InvoiceAmount is taken from the SumPrice column, which must hold a decimal for the
        // unboxing cast to succeed.
        InvoiceAmount = (Decimal)dr["SumPrice"];
    }
}
