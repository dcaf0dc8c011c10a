/*
 * Request shapes for a single POD fetch by POD_Id and for a POD search over a date range with
 * optional text filters.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

public class ProofOfDeliveryGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int POD_Id { get; set; }
}

public class ProofOfDeliverySearchForPodParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
    public int CRE_Id { get; set; }
    /// <summary>
    /// FromDate and ToDate are not nullable, so an unset bound reads as DateTime.MinValue;
    /// projectNumber and freightBill stay null when unset.
    /// </summary>
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }
    public string projectNumber { get; set; }
    public string freightBill { get; set; }
}
