/*
 * Declares CheckDelete, a bool check for one DCO_Id within an OFF_Id.
 */
namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface ICorrection
    {
        bool CheckDelete(int OFF_Id, int DCO_Id);
    }
}
