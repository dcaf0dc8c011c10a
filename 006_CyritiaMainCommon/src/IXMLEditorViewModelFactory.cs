/*
 * Creates an XML editor view model for an Implementations value, with optional xml text.
 */
namespace Cyritia.Main.Common
{
    public interface IXMLEditorViewModelFactory
    {
        IXmlEditorViewModel CreateInstance(Implementations implementation, string xml = "");
    }
}
