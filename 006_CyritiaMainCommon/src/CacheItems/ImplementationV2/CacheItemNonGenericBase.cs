/*
 * Declares an empty non-generic class with no members of its own.
 */
namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public class CacheItemNonGenericBase
{
}
