/*
 * Base holder that keeps an IPollerAccess in a protected field for derived classes.
 */
using Cyritia.Main.FileStorage.Retriever.Core;

namespace Cyritia.Main.Common.FileStorage;

public class PollerWrapper
{
    protected readonly IPollerAccess _pollerAccess;

    public PollerWrapper(IPollerAccess pollerAccess)
    {
        _pollerAccess = pollerAccess;
    }
}
