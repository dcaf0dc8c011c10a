using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.Signature
{
    public enum SignatureType
    {
        Original,
        Default,
        Scaled,
        // How the signature was captured: as vector strokes, as an image, or by the WPF signature pad.
        Vector,
        Image,
        WPFSignature
    }

    public interface ISignatureImageCreation
    {
        byte[] AttachmentData { get; set; }
        string AttachmentText { get; set; }
        string AttachmentFileName { get; set; }
        string SignatureString { get; set; }
        /// <summary>
        /// Returns object, not a specific image type; targetSize is nullable, so the size can be
        /// left out.
        /// </summary>
        object GetImage (Microsoft.Maui.Graphics.Size? targetSize, int margin, bool drawBorder);
    }
}
