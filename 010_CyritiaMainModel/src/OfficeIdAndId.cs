/*
 * Pairs an office id, inherited as OFF_Id, with one other integer id.
 */
namespace Cyritia.Main.Model;


public class OfficeIdAndId : ModelBase
{
    public int Id { get; set; }

    public OfficeIdAndId() { }
    public OfficeIdAndId(int OFF_Id, int id)
    {
        this.OFF_Id = OFF_Id;
        this.Id = id;
    }
}
