/*
 * Fetching takes only OFF_Id, while save pairs OFF_Id with a list of CustomerImportSetting models.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class CustomerImportSettingGetAllParameter
{
    public int OFF_Id { get; set; }
}

public class CustomerImportSettingSaveParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// Null unless assigned, and nothing here requires the list to hold any items.
    /// </summary>
    public List<CustomerImportSetting> models { get; set; }
}
