/*
 * Cache item for one column of a state window, linked to its parent by SWC_SWU_Id and holding a
 * binding path and string format. The office id is not in the row, so callers pass it to the
 * constructor, which hands it through Load to LoadAsSearchResult.
 */
using System.Data;


namespace Cyritia.Main.Model.Cache
{
    public class StateWindowColumn : CacheItemModelBase
    {
        public Int32 SWC_SWU_Id { get; set; }
        public string SWC_Binding { get; set; }
        public string SWC_StringFormat { get; set; }

        public StateWindowColumn() { }

        public StateWindowColumn(DataRow dr, Int32 OFF_Id)
        {
            Load(dr, OFF_Id);
        }

        public void LoadAsSearchResult(DataRow dr, Int32 OFF_Id)
        {
            // The parameter shadows the inherited OFF_Id property, so the this. qualifier is
            // required. Without it the line would assign the parameter to itself, and the property
            // would keep its old value.
            this.OFF_Id = OFF_Id;                 
            Id = (Int32)dr["SWC_Id"];
            SWC_SWU_Id = (Int32)dr["SWC_SWU_Id"];
            Name = (string)dr["SWC_Name"];
            SWC_Binding = (string)dr["SWC_Binding"];
            SWC_StringFormat = (string)dr["SWC_StringFormat"];
        }

        public void Load(DataRow dr, Int32 OFF_Id)
        {
            LoadAsSearchResult(dr, OFF_Id);
        }

    }
}
