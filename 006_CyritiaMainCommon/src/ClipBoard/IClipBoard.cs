/*
 * Wraps clipboard access behind an interface whose members follow the Windows clipboard API. It
 * offers Contains* checks, Get* reads and Set* writes for text, audio, file drop lists and named
 * formats, plus a check for images. Text calls take this namespace's own TextDataFormat, so
 * callers need no UI framework's format type.
 */
using System.IO;
using System.Collections.Specialized;

namespace Cyritia.Main.Common.ClipBoard;

public interface IClipBoard
{
    public void Clear();

    public bool ContainsAudio();

    public bool ContainsData(string format);

    public bool ContainsFileDropList();

    public bool ContainsImage();

    public bool ContainsText();

    public bool ContainsText(TextDataFormat format);

    public void Flush();

    public Stream GetAudioStream();

    public object GetData(string format);

    public object GetDataObject();

    public StringCollection GetFileDropList();

    public string GetText();

    public string GetText(TextDataFormat format);

    public void SetAudio(byte[] audioBytes);

    public void SetAudio(Stream audioStream);

    public void SetData(string format, object data);

    public void SetDataObject(object data);

    public void SetDataObject(object data, bool copy);

    public void SetFileDropList(StringCollection fileDropList);

    public void SetText(string text);

    public void SetText(string text, TextDataFormat format);
}
