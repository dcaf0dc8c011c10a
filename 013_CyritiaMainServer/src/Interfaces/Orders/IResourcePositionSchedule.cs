/*
 * Declares how to save one resource position schedule row, returning an int, and how to read every
 * row for an OFF_Id between two dates.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using NodaTime;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IResourcePositionSchedule
    {
        int Save(int OFF_Id, int RES_Id, int RES_EMP_Id, int RES_VHC_Id, int RES_WOT_Id, DateTime RES_StartDateTime, DateTime RES_StopDateTime, decimal RES_Longitude, decimal RES_Latitude);
        /// <summary>
        /// The date bounds are NodaTime LocalDate values, while Save takes DateTime start and stop
        /// values.
        /// </summary>
        List<ResourcePositionSchedule> GetAll(int OFF_Id, LocalDate dateFrom, LocalDate dateTo);
    }
}
