/*
 * Fills an invoice template scheme from a data row in two stages. LoadAsSearchResult reads the
 * columns a search row carries. Load runs it first and then adds the report id and description, so
 * a full row must hold the columns of both.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class InvoiceTemplateScheme : ModelBase
{
    public int ITS_Id { get; set; }
    public int ITS_REP_Id { get; set; }
    public int ITS_Order { get; set; }
    public string ITS_Name { get; set; }
    public string ITS_Descr { get; set; }
    public List<InvoiceTemplate> InvoiceTemplates { get; set; } = [];

    public InvoiceTemplateScheme()
    {
        ITS_Name = string.Empty;
        ITS_Descr = string.Empty;
        IsActive = true;
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        // Each column here is cast directly, so a DBNull value throws InvalidCastException. Note
        // that the default flag comes from a column named IsDefault, without the ITS_ prefix.
        // Neither load fills InvoiceTemplates, which stays the empty list.
        OFF_Id = (int)dr["OFF_Id"];
        ITS_Id = (int)dr["ITS_Id"];
        ITS_Order = (int)dr["ITS_Order"];
        ITS_Name = (string)dr["ITS_Name"];
        IsActive = (bool)dr["ITS_Active"];
        IsDefault = (bool)dr["IsDefault"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        ITS_REP_Id = Util.CheckForNullInteger(dr["ITS_REP_Id"]);
        ITS_Descr = (string)dr["ITS_Descr"];
    }
}
