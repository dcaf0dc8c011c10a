namespace Cyritia.Main.Api.Model.Parameters.Web.Login;

using System;

/// <summary>
/// Parameter for getting the hash code of a ReadOnlyMemory byte array.
/// </summary>
public class ReadOnlyMemoryByteComparerGetHashCodeParameter
{
  /// <summary>
  /// Carries the bytes whose hash code is computed.
  /// </summary>
  public ReadOnlyMemory<byte> obj { get; set; }
}
