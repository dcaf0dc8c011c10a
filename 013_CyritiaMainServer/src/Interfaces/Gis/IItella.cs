/*
 * Declares one zip-code-to-zip-code distance lookup, and its nullable decimal result lets an
 * implementation return no value.
 */
using System;

namespace Cyritia.Main.Server.Interfaces.Gis
{
    public interface IItella
    {
        Decimal? DistanceBetween( int OFF_Id, string ZID_ZipCodeFrom, string ZID_ZipCodeTo);
    }
}
