/*
 * Bundles a Delivery, its list of Price entries, several integer identifiers and three boolean
 * flags into one settable object that has no logic of its own.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingCreatorGetAccountingPreviewParameter
{
    /// <summary>
    /// Neither order nor prices has an initializer, so both are null until a caller assigns them.
    /// </summary>
    public Delivery      order                     { get; set; }
    public List<Price>   prices                    { get; set; }
    public int           ASC_Id                    { get; set; }
    public int           OFF_CUR_Id                { get; set; }
    public int           OFF_MRT_Id                { get; set; }
    public int           OFF_CAC_Id                { get; set; }
    public              bool    OFF_AccountingUseOrderRegion { get; set; }
    public              bool    invoice                   { get; set; }
    public              bool    useInternalAccounting     { get; set; }
}
