/*
 * Declares UserData and USR_Id lookups by OFF_Id, plus a parameterless factory that produces
 * UserData.
 */
namespace Cyritia.Main.Order.DispatchV2.Action
{
    public interface IUserAction
    {
        UserData GetSystemUsers(int OFF_Id);

        int GetTerminalApplicationUSR_Id(int OFF_Id);
    }

    public interface IUserDataFactory
    {
        UserData Create();
    }
}
