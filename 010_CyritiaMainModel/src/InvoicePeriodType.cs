/*
 * Models an invoice period type with a name, a series id, an archive prefix, invoice text, a
 * reminder flag and a list of InvoiceTypeRegionNumberSeries. LoadAsSearchResult reads the id and
 * name; Load adds the rest. Neither method fills the list.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

#nullable enable

public class InvoicePeriodType : ModelBase
{

    #region Public properties

    public int IPT_Id { get; set; }

    /// <summary>
    /// Uses the IPD_ prefix, as do the archive prefix and invoice text. Load reads these from IPD_
    /// columns.
    /// </summary>
    public int IPD_INS_Id { get; set; }

    public string IPT_Name { get; set; }
    public string IPD_ArchivePrefix { get; set; }
    public string IPD_InvoiceText { get; set; }

    public bool IPT_UseReminders { get; set; }

    /// <summary>
    /// Starts empty and is left untouched by both load methods.
    /// </summary>
    public List<InvoiceTypeRegionNumberSeries> InvoiceTypeRegionNumberSeries { get; set; } = [];

    #endregion


    #region Constructor methods

    public InvoicePeriodType() : base()
    {
        this.IPT_Name = string.Empty;
        this.IPD_ArchivePrefix = string.Empty;
        this.IPD_InvoiceText = string.Empty;
    }

    /// <summary>
    /// Only OFF_Id, IPT_Id and IPT_Name are set here. The other strings stay empty from the
    /// constructor.
    /// </summary>
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];

        this.IPT_Id = (int)dr["IPT_Id"];
        this.IPT_Name = (string)dr["IPT_Name"];
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        this.OFF_Id = (int)dr["OFF_Id"];

        this.IPD_INS_Id = (int)dr["IPD_INS_Id"];
        this.IPD_ArchivePrefix = (string)dr["IPD_ArchivePrefix"];
        this.IPD_InvoiceText = (string)dr["IPD_InvoiceText"];
        this.IPT_UseReminders = (bool)dr["IPT_UseReminders"];
    }

    #endregion
}

#nullable restore
