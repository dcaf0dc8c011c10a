/*
 * Declares reading every CustomerImportSetting for an OFF_Id and saving a whole list in one call.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface ICustomerImportSetting
{
    List<CustomerImportSetting> GetAll(int OFF_Id);
    bool Save(int OFF_Id, List<CustomerImportSetting> models);
}
