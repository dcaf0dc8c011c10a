/*
 * Declares how a FreeTextMessageViewModel is built from its FreeTextMessage model alone.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public interface IFreeTextMessageViewModelFactory
    {
        FreeTextMessageViewModel Create(
            FreeTextMessage model);
    }
}
