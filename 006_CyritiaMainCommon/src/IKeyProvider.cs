/*
 * Exposes a read-only string Key, which ObservableCollectionWithDictionaryEx requires of its
 * items.
 */
namespace Cyritia.Main.Common
{
    public interface IKeyProvider
    {
        string Key { get; }
    }
}
