/*
 * Holds a terminal message with a validity period and defaults it to valid from today, with no end
 * date, and active. LoadAsSearchResult reads the id, header and active flag; Load adds the
 * validity dates and the text.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TerminalMessage : ModelBase
    {
        public int TME_Id { get; set; }
        public LocalDate TME_ValidFrom { get; set; }
        public LocalDate? TME_ValidUntil { get; set; }
        public String TME_Header { get; set; }
        public String TME_Text { get; set; }
        public bool TME_Active { get; set; }
    
        public TerminalMessage()
        {
            // Time.TodayLocalDate is read when the object is constructed, so the default start is
            // the construction day.
            TME_ValidFrom = Time.TodayLocalDate;
            TME_ValidUntil = null;
            TME_Header = String.Empty;
            TME_Text = String.Empty;
            TME_Active = true;
        }
    
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            TME_Id = (int)dr["TME_Id"];
            // ToString turns a DBNull header into an empty string instead of throwing.
            TME_Header = dr["TME_Header"].ToString();
            TME_Active = (bool)dr["TME_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            TME_ValidFrom = Util.CheckForNullLocalDate(dr["TME_ValidFrom"]);
            TME_ValidUntil = Util.CheckForNullableLocalDate(dr["TME_ValidUntil"]);
            TME_Text = dr["TME_Text"].ToString();
        }
    }
}
