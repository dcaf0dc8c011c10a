/*
 * Gives a signature a simple front end. Its four data properties pass straight through to an image
 * creator, and its image getters call that creator with a fixed 5-pixel margin. The byte-array
 * variants render the same image and serialize it to bytes.
 */
using System.IO;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Skia;

namespace Cyritia.Main.Common.Signature;

public class Signature
{
    private readonly ISignatureImageCreation _imageCreation;

    public Signature(ISignatureImageCreation imageCreation)
    {
        // Passing null falls back to the bitmap creator, so the image getters always have a
        // creator to call.
        _imageCreation = imageCreation ?? new BitmapSignatureImageCreation();
    }

    public string SignatureString
    {
        get => _imageCreation.SignatureString;
        set => _imageCreation.SignatureString = value;
    }

    public string AttachmentText
    {
        get => _imageCreation.AttachmentText;
        set => _imageCreation.AttachmentText = value;
    }

    public byte[] AttachmentData
    {
        get => _imageCreation.AttachmentData;
        set => _imageCreation.AttachmentData = value;
    }

    public string AttachmentFileName
    {
        get => _imageCreation.AttachmentFileName;
        set => _imageCreation.AttachmentFileName = value;
    }


    public object GetOriginalSizeImage(bool drawBorder)
    {
        // A null size tells the creator to size the image from its own content.
        return _imageCreation.GetImage(null, 5, drawBorder);
    }

    public object GetDefaultScaledImage(bool drawBorder)
    {
        // The default scale is 150x50 pixels.
        return _imageCreation.GetImage(new Size(150, 50), 5, drawBorder);
    }

    public object GetScaledImage(Size size, bool drawBorder)
    {
        return _imageCreation.GetImage(size, 5, drawBorder);
    }

    public byte[] GetOriginalSizeImageByteArray(bool drawBorder)
    {
        // The cast requires the creator to return an IImage; any other object makes it throw
        // InvalidCastException.
        return GetImageByteArray((IImage)GetOriginalSizeImage(drawBorder));
    }

    public byte[] GetDefaultScaledImageByteArray(bool drawBorder)
    {
        return GetImageByteArray((IImage)GetDefaultScaledImage(drawBorder));
    }

    public byte[] GetScaledImageByteArray(Size size, bool drawBorder)
    {
        return GetImageByteArray((IImage)GetScaledImage(size, drawBorder));
    }


    static byte[] GetImageByteArray(IImage img)
    {
        byte[] ret = null;
        using (MemoryStream stream = new MemoryStream())
        {
            // Save writes the image in the library's default format, and the stream's full
            // contents become the returned array.
            img.Save(stream);
            ret = stream.ToArray();
        }

        return ret;
    }

}
