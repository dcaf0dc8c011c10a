/*
 * Loads a message group row; Load only runs LoadAsSearchResult. The constructor creates the three
 * child lists empty, and loading does not fill them.
 */
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model;

public class MessageGroup : ModelBase
{
    public int MEG_Id { get; set; }
    public string MEG_Name { get; set; }

    public List<MessageType> MessageTypes { get; set; }
    public List<Message> Messages { get; set; }
    public List<Message> PriceServiceTypeExceptions { get; set; }

    public bool MEG_Active
    {
        get => IsActive;
        set => IsActive = value;
    }
    public int SortOrder { get; set; }

    public MessageGroup()
    {
        MEG_Name = string.Empty;
        MEG_Active = true;
        MessageTypes = [];
        Messages = [];
        PriceServiceTypeExceptions = [];
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        MEG_Id = (int)dr["MEG_Id"];
        MEG_Name = dr["MEG_Name"].ToString();
        // Convert.ToBoolean accepts any convertible value, so an integer 1 becomes true here. The
        // direct bool casts used for the other flags would throw on such a value.
        IsDefault = System.Convert.ToBoolean(dr["MEG_Default"]);
        MEG_Active = (bool)dr["MEG_Active"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
