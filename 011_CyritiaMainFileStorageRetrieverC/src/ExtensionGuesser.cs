namespace Cyritia.Main.FileStorage.Retriever.Core
{
    /// <summary>
    /// Guesses a file extension from the leading bytes of file data: the image formats that
    /// ImageFileExtensions knows, and PDF by its "%PDF" header.
    /// </summary>
    public static class ExtensionGuesser
    {
        public static bool GuessExtension(byte[] data, out string? extension)
        {
            extension = ImageFileExtensions.GetImageExtension(data, null) ?? (data.AsSpan().StartsWith("%PDF"u8) ? ".pdf" : null);
            return extension != null;
        }
    }
}
