/*
 * Default comes first, so default(RibbonLayoutMode), value 0, is Default.
 */
namespace Cyritia.Main.Common.ClientState;

public enum RibbonLayoutMode
{
    Default,
    Simplified
}
