/*
 * Plain holder for a saved file's Path, OFF_Id and FSF_Id values.
 */
namespace Cyritia.Main.Common.FileStorage;

public class SaveFileResult
{
    public string? Path { get; set; }
    public int OFF_Id { get; set; }
    public int FSF_Id { get; set; }
}
