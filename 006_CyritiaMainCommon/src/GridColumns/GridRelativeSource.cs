/*
 * Holds a relative-source description: a mode, an ancestor type and an ancestor level that starts
 * at 1 unless set, plus three static get-only instances.
 */
namespace Cyritia.Main.Common.GridColumns;

public class GridRelativeSource
{
  public static GridRelativeSource PreviousData { get; }
  public static GridRelativeSource TemplatedParent { get; }
  public static GridRelativeSource Self { get; }

  public GridRelativeSourceMode Mode { get; set; }
  public Type AncestorType { get; set; }
  public int AncestorLevel { get; set; } = 1;
}
