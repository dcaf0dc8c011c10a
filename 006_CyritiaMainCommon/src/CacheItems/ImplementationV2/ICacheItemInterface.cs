/*
 * Lists the minimal fields each cache item exposes: office, id, parent, order, code, name and the
 * default and active flags.
 */
namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    public interface ICacheItemInterface 
    {
        int OFF_Id { get; }
        int Id { get; }
        int ParentId { get; }
        int Order { get; }
        string Code { get; }
        string Name { get; }
        bool Default { get; }
        bool Active { get; }
    }
}
