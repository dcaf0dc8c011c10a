/*
 * Declares Equals and GetHashCode over ReadOnlyMemory<byte>, extending neither ISoaService nor
 * IEqualityComparer.
 */
using Cyritia.Main.Utility;
using System.Runtime.CompilerServices;

namespace Cyritia.Main.Server.Interfaces.Web.Login
{
    public interface IReadOnlyMemoryByteComparer
    {
        bool Equals(ReadOnlyMemory<byte> x, ReadOnlyMemory<byte> y);

        int GetHashCode(ReadOnlyMemory<byte> obj);
    }
}
