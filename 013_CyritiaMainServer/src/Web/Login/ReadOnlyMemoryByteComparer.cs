/*
 * Compares byte buffers by content so they can serve as hash-set keys. Equals compares the bytes
 * in order, and GetHashCode feeds the same bytes into HashCode, so equal contents hash equally.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Server.Interfaces.Web.Login;

namespace Cyritia.Main.Server.Web.Login
{
    public sealed class ReadOnlyMemoryByteComparer : IEqualityComparer<ReadOnlyMemory<byte>>, IReadOnlyMemoryByteComparer
    {
        public bool Equals(ReadOnlyMemory<byte> x, ReadOnlyMemory<byte> y)
        {
            return x.Span.SequenceEqual(y.Span);
        }

        public int GetHashCode(ReadOnlyMemory<byte> obj)
        {
            var hash = new HashCode();
            hash.AddBytes(obj.Span);
            return hash.ToHashCode();
        }
    }
}
