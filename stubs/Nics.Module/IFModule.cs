// Stands in for IFModule of the Nics.Module library, which NuGet does not serve: the older
// ServerProxy interfaces derive from it and call none of its members, so it is a plain marker.
namespace Nics.Module
{
    public interface IFModule
    {
    }
}
