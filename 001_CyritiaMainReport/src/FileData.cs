/*
 * Holds a byte array payload in a settable Data property.
 */
namespace Cyritia.Main.Report;

internal class FileData
{
    public byte[] Data { get; set; }
}
