/*
 * Cache item for a state window filter with an order, a name and a minute count in SFI_Minutes. As
 * with the window columns, the office id comes from the caller rather than the row and flows
 * through Load into LoadAsSearchResult.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class StateWindowFilter : CacheItemModelBase
    {
        public Int32 SFI_Minutes { get; set; }

        public StateWindowFilter() { }

        public StateWindowFilter(DataRow dr, Int32 OFF_Id)
        {
            Load(dr, OFF_Id);
        }

        public void LoadAsSearchResult(DataRow dr, Int32 OFF_Id)
        {
            // The this. qualifier is needed here because the parameter has the same name as the
            // inherited property.
            this.OFF_Id = OFF_Id;
            Id = (Int32)dr["SFI_Id"];
            Order = (Int32)dr["SFI_Order"];
            Name = (string)dr["SFI_Name"];
            SFI_Minutes = (Int32)dr["SFI_Minutes"];
        }

        public void Load(DataRow dr, Int32 OFF_Id)
        {
            LoadAsSearchResult(dr, OFF_Id);
        }

    }
}
