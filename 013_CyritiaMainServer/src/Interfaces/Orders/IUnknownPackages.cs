/*
 * Declares DataSet lookups for unknown packages: one by UPS_Id, a filtered list by hub, package id
 * and date window, and a hub list.
 */
using System;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IUnknownPackages
    {
        DataSet GetSingle(int OFF_Id, int UPS_Id);
        DataSet GetAll(int OFF_Id, int HUB_Id, String UPS_PackageId, DateTime DateFrom, DateTime DateTo);
        DataSet GetHubs(int OFF_Id);
    }
}
