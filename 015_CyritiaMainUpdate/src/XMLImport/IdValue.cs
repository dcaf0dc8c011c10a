/*
 * Holds an optional office id and an optional numeric id parsed from text, and joins them in Key
 * as office, dash, id: OFF_Id 3 with "12" gives "3-12", and two nulls give just "-".
 */
using Cyritia.Main.Utility;


namespace Cyritia.Main.Update.XMLImport;


public class IdValue
{
    public int? OFF_Id;
    public int? Id;
    public string Key
    {
        get
        {
            string id = "";
            if (this.OFF_Id.HasValue)
            {
                id += OFF_Id.ToString();
            }
            id += "-";
            if (this.Id.HasValue)
            {
                id += this.Id.ToString();
            }
            return id;
        }
    }

    public IdValue(int? OFF_Id, string id)
    {
        this.OFF_Id = OFF_Id;
        if ((id == "") || (id == null) || !Util.IsNumeric(id))
        {
            this.Id = null;
        }
        else
        {
            this.Id = int.Parse(id);
        }
    }
}
