/*
 * Declares one search that returns an untyped DataSet, filtered by several ids, free text, a date
 * window, a TimeLeft count and a ShipmentIds string.
 */
using System;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IPod
    {
        DataSet Search(int OFF_Id, string Mode, int EMP_Id, int VHC_Id, int SCO_Id, int SUP_Id, string SearchString, DateTime DateFrom, DateTime DateTo, Int32 TimeLeft, string ShipmentIds);
    }
}
