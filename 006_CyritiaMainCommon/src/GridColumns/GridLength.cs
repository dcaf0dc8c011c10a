/*
 * Immutable pairing of a size with its GridUnitType; the Is properties compare the unit type
 * against Pixel, Auto and Star, and a default instance has Value 0.
 */
namespace Cyritia.Main.Common.GridColumns;

public struct GridLength
{
  public GridLength(double value, GridUnitType type)
  {
    Value = value;
    GridUnitType = type;
  }

  public bool IsAbsolute
    => GridUnitType == GridUnitType.Pixel;

  public bool IsAuto
    => GridUnitType == GridUnitType.Auto;

  public bool IsStar
    => GridUnitType == GridUnitType.Star;

  public double Value { get; }
  public GridUnitType GridUnitType { get; }
}
