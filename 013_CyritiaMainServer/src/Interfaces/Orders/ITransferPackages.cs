/*
 * Declares DataSet queries for transfer packages within a hub and date window, plus lookups of
 * hubs and default delivery values.
 */
using System;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface ITransferPackages
    {
        /// <summary>
        /// DEL_Id is passed as a String here, not an int.
        /// </summary>
        DataSet GetAll(int OFF_Id, int HUB_Id, String DEL_Id, DateTime DateFrom, DateTime DateTo);
        DataSet GetHubs(int OFF_Id);
        DataSet GetDefaultDeliveryValues(int OFF_Id);
    }
}
