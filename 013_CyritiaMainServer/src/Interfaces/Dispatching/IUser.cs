/*
 * Declares one query returning the system users for an OFF_Id as a DataSet.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Dispatching
{
    public interface IUser
    {
        DataSet GetSystemUsers(int OFF_Id);
    }
}
