/*
 * Maps an integer alignment code to GridTextAlignment: 0x10 gives Left, 0x20 Center and 0x40
 * Right. Any other value, including a combination such as 0x30, falls back to Left.
 */
namespace Cyritia.Main.Common.GridColumns;

public class GridColumnTextAlignmentConversion
{
    public static GridTextAlignment GetGridColumnTextAlignment(int OCC_Alignment)
    {
      return OCC_Alignment switch
      {
        0x10 => GridTextAlignment.Left,
        0x20 => GridTextAlignment.Center,
        0x40 => GridTextAlignment.Right,
        _ => GridTextAlignment.Left,
      };
    }   
}
