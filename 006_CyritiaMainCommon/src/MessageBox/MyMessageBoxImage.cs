/*
 * Icons whose aliases share values: Error, Hand and Stop are all 16, and Warning equals
 * Exclamation.
 */
namespace Cyritia.Main.Common.MessageBox
{
    public enum MyMessageBoxImage
    {
        None = 0,
        Error = 16,
        Hand = 16,
        Stop = 16,
        Question = 32,
        Exclamation = 48,
        Warning = 48,
        Asterisk = 64,
        Information = 64
    }
}
