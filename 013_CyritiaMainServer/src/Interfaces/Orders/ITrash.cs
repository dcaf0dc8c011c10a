/*
 * Declares two operations on a delivery: marking it missed with an optional factor, and trashing
 * it.
 */
namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface ITrash
    {
        bool MissDelivery(int OFF_Id, int DEL_Id, int USR_Id, decimal? DEL_MissedFactor);
        /// <summary>
        /// Takes a separate combination delivery id, an EDT_Id and a flag choosing whether a fee
        /// applies.
        /// </summary>
        bool TrashDelivery(int OFF_Id, int DEL_Id, int DEL_DEL_Id_Combination, int USR_Id, int EDT_Id, bool ApplyFee);
    }
}
