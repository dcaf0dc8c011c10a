namespace Cyritia.Main.Api.Model.Parameters.Web.Login;

using System;

/// <summary>
/// Parameter for checking equality of two ReadOnlyMemory byte arrays.
/// </summary>
public class ReadOnlyMemoryByteComparerEqualsParameter
{
  /// <summary>
  /// Comparison happens on the memory contents, not on object references.
  /// </summary>
  public ReadOnlyMemory<byte> x { get; set; }
  public ReadOnlyMemory<byte> y { get; set; }
}
