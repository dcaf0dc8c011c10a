/*
 * Cache item for one trail row with a description and two colors. The row constructor and Load run
 * LoadAsSearchResult, which casts most columns directly and hands the color columns to Util for
 * conversion to Color.
 */
using System.Data;
using NodaTime;
using Microsoft.Maui.Graphics;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache
{
    public class Trail : CacheItemModelBase
    {
        public string TRA_Descr { get; set; }
        public Color TRA_ForeColor { get; set; }

        public Color TRA_BackColor { get; set; }

        public Trail()
        {

        }

        public Trail(DataRow dr) 
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["TRA_Id"];
            Name = (string)dr["TRA_Name"];
            Code = (string)dr["TRA_Code"];
			TRA_Descr = (string)dr["TRA_Descr"];
            // Unlike the string columns above, the color columns are not cast, so their stored
            // form is left to Util to interpret.
            TRA_ForeColor = Util.CheckForNullableColor(dr["TRA_ForeColor"]);
            TRA_BackColor = Util.CheckForNullableColor(dr["TRA_BackColor"]);
            IsActive = (bool)dr["TRA_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
