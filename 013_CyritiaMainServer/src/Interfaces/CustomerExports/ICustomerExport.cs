/*
 * Declares saving one customer export setting model and returning an int from the save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.CustomerExports;

public interface ICustomerExport
{
    int Save(CustomerExportSetting ces);
}
