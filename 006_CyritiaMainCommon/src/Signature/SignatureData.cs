/*
 * Plain holder for signature content together with its render size, border flag and signature
 * type.
 */
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Common.Signature;

public class SignatureData
{
    public string SignatureString { get; set; }

    public string AttachmentText { get; set; }

    public byte[] AttachmentData { get; set; }

    public string AttachmentFileName { get; set; }

    public Size Size { get; set; }

    public bool DrawBorder { get; set; }

    public SignatureType SignatureType { get; set; }
}
