/*
 * Wraps one CustomerExportSetting in the ces property, which is null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.CustomerExports;

public class CustomerExportSaveParameter
{
    public CustomerExportSetting ces { get; set; }
}
