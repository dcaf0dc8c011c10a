/*
 * Builds an AccountPreviewViewModel from a Delivery and an ASC_Id value.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.AccountPreview
{
    public interface IAccountPreviewViewModelFactory
    {
        AccountPreviewViewModel Create(Delivery del, int ASC_Id);
    }
}
