/*
 * Implements IEqualityComparer<ReadOnlyMemory<byte>> by sending the operands to RestCall, so
 * equality and hash codes come from RestCall rather than from comparing bytes locally.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Login;
using Cyritia.Main.Server.Interfaces.Web.Login;

namespace Cyritia.Main.ServerProxy.Web.Login;

public class ReadOnlyMemoryByteComparer : IEqualityComparer<ReadOnlyMemory<byte>>, IReadOnlyMemoryByteComparer
{
    private readonly ICallerBase _callerBase;

    public ReadOnlyMemoryByteComparer(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public bool Equals(ReadOnlyMemory<byte> x, ReadOnlyMemory<byte> y)
    {
        return _callerBase.RestCall<bool>("/WebLoginReadOnlyMemoryByteComparer/Equals/", new ReadOnlyMemoryByteComparerEqualsParameter()
        {
            x = x,
             y = y,
        });
    }

    /// <summary>
    /// A dictionary or set built with this comparer calls GetHashCode on every lookup, and Equals
    /// on matching buckets, so each lookup makes at least one RestCall.
    /// </summary>
    public int GetHashCode(ReadOnlyMemory<byte> obj)
    {
        return _callerBase.RestCall<int>("/WebLoginReadOnlyMemoryByteComparer/GetHashCode/", new ReadOnlyMemoryByteComparerGetHashCodeParameter()
        {
            obj = obj,
        });
    }
}
