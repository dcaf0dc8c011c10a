/*
 * Common shape of cached items: a code, id, name, order and parent id, on top of IModelBase.
 */
namespace Cyritia.Main.Model.Cache
{
    public interface ICacheItemModelBase : IModelBase
    {
        string Code { get; }
        int Id { get; }
        string Name { get; }
        int Order { get; }
        int ParentId { get; }
    }
}
