/*
 * Contract for a parameterless factory method that returns an AttachmentHelper.
 */
namespace Cyritia.Main.Order.Data
{
    public interface IAttachmentHelperFactory
    {
        AttachmentHelper Create();
    }
}
