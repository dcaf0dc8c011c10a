/*
 * Declares fetches of a LoadCarrier by reference id from a start date or by LCA_Id, plus a reset
 * by reference id that also returns the carrier.
 */
using Cyritia.Main.Model.Orders;
using System;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface ILoadCarrier
    {
        LoadCarrier GetActiveLoadCarrier(int OFF_Id, string LCA_ReferenceId, System.DateTime FromDate);
        LoadCarrier ResetLoadCarrier(int OFF_Id, string LCA_ReferenceId);
        LoadCarrier GetLoadCarrier(int OFF_Id, int LCA_Id);
    }
}
