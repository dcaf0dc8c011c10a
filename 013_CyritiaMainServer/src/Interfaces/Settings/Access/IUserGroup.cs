/*
 * Reads and saves a single user group of an office and its permissions; Save returns an int, while
 * SavePermissions reports only a bool.
 */
using System.Data;
using Cyritia.Main.Model.Settings.AccessManager;

namespace Cyritia.Main.Server.Interfaces.Settings.Access
{
    public interface IUserGroup
    {
        DataSet GetSingle(int OFF_Id, int UGR_Id);
        int Save(int OFF_Id, int UGR_Id, string UGR_Name, string UGR_Descr);
        DataSet GetPermissions(int OFF_Id, int UGR_Id);
        bool SavePermissions(int OFF_Id, int UGR_Id, List<Permission> Permissions);
    }
}
