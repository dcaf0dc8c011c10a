/*
 * Declares one distance lookup from a pair of cities and a pair of zip codes, returning a nullable
 * decimal.
 */
using System;

namespace Cyritia.Main.Server.Interfaces.Gis
{
    public interface IVv
    {
        Decimal? DistanceBetween(int OFF_Id, string cityFrom, string cityTo, string zipCodeFrom, string zipCodeTo);
    }
}
