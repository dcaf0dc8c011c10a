/*
 * Checks whether a PDF's first cross-reference subsection starts at object 1 while its first entry
 * is the free-list head "0000000000 65535 f", and if so returns an in-memory copy with that
 * header's first byte set to '0'. It scans the last 1 KB for the final "startxref" keyword, reads
 * the offset on the line after it, and seeks there expecting a line reading "xref". The input
 * stream must be seekable; any mismatch returns false with a null result and leaves the input
 * unmodified. Lines are read byte by byte and may end in LF, CR LF or a bare CR.
 */
using System;
using System.IO;

namespace Cyritia.Main.Report;

internal class CrossReferencesValidator
{
    private const string StartXRefKeyword = "startxref";

    private const string XRefKeyword = "xref";

    private const int BufferSize = 1024;

    /// <summary>
    /// 最初のリビジョンのクロスリファレンステーブルの開始インデックスが 1 になっている場合、0 に修正する
    /// </summary>
    public static bool TryHandleInvalidCrossReferenceStartIndex(Stream stream, out Stream? validatedStream)
    {
        validatedStream = null;

        if (!TrySeekToStartXRefKeyword(stream))
        {
            return false;
        }

        // On return the stream sits just past the offset line; int.Parse throws on a non-numeric
        // offset and is not caught here.
        var crossReferenceTableOffset = ReadStartXRefOffset(stream);

        stream.Seek(crossReferenceTableOffset, SeekOrigin.Begin);

        // xref キーワードの確認

        var nextLine = ReadLine(stream).Trim();

        if (nextLine != XRefKeyword)
        {
            return false;
        }

        // この場所から index が0の場合、space で分割した配列を取得
        // 次の行を読んだあと、この場所に移動し直してから先のデータ(ゼロバイトの位置)を上書きする
        var currentLocation = stream.Position;

        // A subsection header such as "1 5" splits into ["1", "5"], so element 0 is the first
        // object number of the subsection.
        var firstCrossReferenceInformation = ReadLine(stream).Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        nextLine = ReadLine(stream).Trim();

        if (firstCrossReferenceInformation[0] == "1"
            && nextLine == "0000000000 65535 f")
        {
            // currentLocation is the first byte after the "xref" line, so for a header "1 5" it is
            // the '1' that gets replaced, giving "0 5".
            validatedStream = ChangeByteToZero(stream, currentLocation);
            return true;
        }

        return false;
    }

    /// <summary>
    /// The whole input, from position 0, is copied into a new MemoryStream, so only the copy
    /// changes and the caller's stream keeps its original bytes.
    /// </summary>
    private static Stream ChangeByteToZero(Stream stream, long zeroBytePosition)
    {
        var modifiedStream = new MemoryStream();
        stream.Seek(0, SeekOrigin.Begin);
        stream.CopyTo(modifiedStream);

        if (zeroBytePosition < 0 || zeroBytePosition >= modifiedStream.Length)
        {
            throw new ArgumentOutOfRangeException(nameof(zeroBytePosition));
        }

        // GetBuffer exposes the backing array of the copy, so the byte is changed in place; the
        // range check above keeps the index inside the written length.
        modifiedStream.GetBuffer()[zeroBytePosition] = (byte)'0';
        modifiedStream.Seek(0, SeekOrigin.Begin);
        return modifiedStream;
    }

    private static int ReadStartXRefOffset(Stream stream)
    {
        // 次の行を読む
        ReadLine(stream);

        // そのあとのオフセット値を読む
        var startOffset = ReadLine(stream).Trim();
        var crossReferenceTableOffset = int.Parse(startOffset);

        return crossReferenceTableOffset;
    }

    private static bool TrySeekToStartXRefKeyword(Stream input)
    {
        // Files shorter than BufferSize are read whole; otherwise only the trailing 1024 bytes are
        // searched.
        var bytesToRead = (int)Math.Min(input.Length, BufferSize);

        var buffer = new byte[bytesToRead];

        input.Seek(-bytesToRead, SeekOrigin.End);
        input.ReadExactly(buffer); // 指定領域を読み込む

        long startXRefKeywordPosition = -1;

        // 指定領域内から最後の「startxref」キーワード文字列の位置を特定する
        for (var i = bytesToRead - StartXRefKeyword.Length; i >= 0; --i)
        {
            var isMatched = true;
            for (var j = 0; j < StartXRefKeyword.Length; j++)
            {
                if (buffer[i + j] != StartXRefKeyword[j])
                {
                    isMatched = false;
                    break;
                }
            }

            if (isMatched)
            {
                // Stored as a distance from the end: with a 1024-byte buffer and a match at i =
                // 1000, the value is 24, and seeking -24 from End lands on the 's' of the keyword.
                startXRefKeywordPosition = bytesToRead - i;
                break;
            }
        }

        if (startXRefKeywordPosition == -1)
        {
            return false;
        }

        input.Seek(-startXRefKeywordPosition, SeekOrigin.End);
        return true;
    }

    private static string ReadLine(Stream stream)
    {
        byte b;
        var lineBuilder = new System.Text.StringBuilder();

        // On a CR the next byte is peeked: a following LF is left to be consumed by the loop test,
        // which ends the line, while any other byte ends the line at once without being consumed.
        while (!IsEndOfFile(stream) && !IsLineFeed(b = ReadByte(stream)))
        {
            if (IsCarriageReturn(b))
            {
                if (IsEndOfFile(stream))
                {
                    continue;
                }

                if (!IsLineFeed(b = PeekByte(stream)))
                {
                    break;
                }
            }
            else
            {
                // Each byte becomes one char, so only single-byte text is read correctly, which
                // holds for the ASCII keywords and numbers read here.
                lineBuilder.Append((char)b);
            }
        }

        return lineBuilder.ToString();
    }

    private static byte PeekByte(Stream stream)
    {
        var b = ReadByte(stream);
        stream.Seek(-1, SeekOrigin.Current);
        return b;
    }

    private static byte ReadByte(Stream stream)
    {
        var result = stream.ReadByte();
        if (result < 0)
        {
            // ReadByte throws EndOfStreamException rather than returning -1, so callers check
            // IsEndOfFile before reading.
            throw new EndOfStreamException();
        }

        return (byte)result;
    }

    private static bool IsEndOfFile(Stream stream) => stream.Position >= stream.Length;

    private static bool IsLineFeed(byte b) => b == '\n';

    private static bool IsCarriageReturn(byte b) => b == '\r';
}
