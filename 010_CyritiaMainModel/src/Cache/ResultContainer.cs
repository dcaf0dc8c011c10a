/*
 * Bundles a list of cache items with the office, data type, load type, timestamp and sub-query
 * flag they belong to. The constructor starts Items as an empty list, so items can be added
 * straight away.
 */
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Model.Cache
{
    public class ResultContainer
    {
        public int OFF_Id { get; set; }
        public RefreshDataMessage.DataTypes DataType { get; set; }
        public CacheLoadTypes LoadType { get; set; }
        public DateTime UpdateTime { get; set; }
        public bool SubQuery { get; set; }
        public List<CacheItemModelBase> Items { get; set; }

        public ResultContainer()
        {
            this.Items = new List<CacheItemModelBase>();
        }

        public enum CacheLoadTypes
        {
            SingleEntities = 1,
            ByParentKey = 2,
            All = 3,
            /// <summary>
            /// An alias: PerOffice and All share the value 3, so they compare equal and cannot both
            /// be case labels in one switch. No member has the value 4.
            /// </summary>
            PerOffice = All,
            PerRegion = 5,
        }
    }
}
