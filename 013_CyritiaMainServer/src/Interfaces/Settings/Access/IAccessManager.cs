/*
 * Lists an office's users and groups as DataSets and deletes a group, with a separate check that
 * takes the same two ids.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Settings.Access
{
    public interface IAccessManager
    {
        DataSet GetAllUsers(int OFF_Id);
        DataSet GetAllGroups(int OFF_Id);
        bool DeleteGroup(int OFF_Id, int UGR_Id);
        bool CheckDeleteGroup(int OFF_Id, int UGR_Id);
    }
}
