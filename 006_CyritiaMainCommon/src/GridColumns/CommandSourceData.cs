/*
 * Pairs a Type with an optional CommandSourceTypes, carried by ValueOrBinding.CommandSourceData.
 */
using System;

namespace Cyritia.Main.Common.GridColumns
{
    public class CommandSourceData
    {
        public Type Type { get; set; }
        public CommandSourceTypes? CommandSourceType { get; set; }
    }
}
