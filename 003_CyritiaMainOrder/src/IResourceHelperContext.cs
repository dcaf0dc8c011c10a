/*
 * Settable ids passed to IResourceHelperFactory as a context; the explicit abstract modifier adds
 * nothing, because interface members are abstract by default.
 */
namespace Cyritia.Main.Order
{
    public interface IResourceHelperContext
    {
        abstract int OFF_Id { get; set; }
        abstract int OFF_Id_Resource { get; set; }
        abstract int EMP_Id { get; set; }
        abstract int VHC_Id { get; set; }
        abstract int VHC_Id_Trailer { get; set; }
        abstract int SCO_Id { get; set; }
    }
}
