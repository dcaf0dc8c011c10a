/*
 * Contract for making a CSVParser, with no arguments.
 */
namespace Cyritia.Main.Utility
{
    public interface ICSVParserFactory
    {
        CSVParser Create();
    }
}
