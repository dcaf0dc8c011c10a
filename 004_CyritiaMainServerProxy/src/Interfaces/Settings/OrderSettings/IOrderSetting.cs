/*
 * Declares the transaction trio plus two bool-returning calls, each taking an OFF_Id, an item id
 * and an int: one for ORS_Width, one for OTR_Height.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Settings.OrderSettings
{
    public interface IOrderSetting
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        bool SaveOrderTabItemWidth(int OFF_Id, int ORS_Id, int ORS_Width);
        bool SaveOrderTabRowHeight(int OFF_Id, int OTR_Id, int OTR_Height);
    }
}
