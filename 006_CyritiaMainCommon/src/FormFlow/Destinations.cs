/*
 * Form navigation targets are numbered 1 to 4, so the default value 0 matches none of them.
 */
namespace Cyritia.Main.Common.FormFlow
{
    public enum Destinations
    {
        PreviousMajor = 1,
        NextMajor = 2,
        Previous = 3,
        Next = 4
    }
}
