/*
 * Turns a raw EML message into a short readable summary plus a list of decoded attachments. Parse
 * splits the message at the first blank line and reads headers with GetEmlHeader. It then walks
 * the body twice: ExtractTextBody looks for the first text/plain part, descending into nested
 * multipart blocks, and ExtractAttachments collects the named parts the filter accepts. Both walks
 * split on the "--" + boundary delimiter and reuse TrySplitHeadersAndBody on each part, with
 * quoted-printable and base64 handled by shared decoding helpers. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Cyritia.Main.Utility
{
    /// <summary>
    /// Read the only the text/plain parts of an email in EML format using a naive implementation
    /// of https://tools.ietf.org/html/rfc822.
    /// </summary>
    public static class EmlParser
    {
        /// <summary>
        /// Parses an EML string and extracts the readable text body.
        /// </summary>
        /// <param name="raw">The raw EML string.</param>
        /// <returns>A result holding a formatted string with From, Subject and the plain text body, plus the attachments.</returns>
        public static EmlParseResult Parse(string raw, Func<string, bool> attachmentFilter = null)
        {
            // A message with no blank line anywhere is treated as having no header block: the raw
            // text comes back unchanged with an empty attachment list.
            if (!TrySplitHeadersAndBody(raw, out var headers, out var body))
                return new EmlParseResult(raw, Array.Empty<EmlAttachment>());

            var from = GetEmlHeader(headers, "From");
            var subject = GetEmlHeader(headers, "Subject");
            // Missing Content-Type and transfer encoding become empty strings, so the Contains and
            // Equals checks further down need no null handling; an empty type takes the
            // single-part path.
            var contentType = GetEmlHeader(headers, "Content-Type") ?? "";
            var transferEncoding = GetEmlHeader(headers, "Content-Transfer-Encoding") ?? "";

            var textBody = ExtractTextBody(body, contentType, transferEncoding);
            // The body is scanned again here, independently of the text search, so a text/plain
            // part that carries a filename can appear both as the text and as an attachment.
            var attachments = ExtractAttachments(body, contentType, attachmentFilter);

            var sb = new StringBuilder();
            // From is copied as it stands; only Subject goes through encoded-word decoding. Blank
            // headers are left out, but the empty separator line is always written, e.g. "From:
            // a", "Subject: b", "", then the trimmed body.
            if (!string.IsNullOrWhiteSpace(from))
                sb.AppendLine($"From: {from}");
            if (!string.IsNullOrWhiteSpace(subject))
                sb.AppendLine($"Subject: {DecodeEncodedWord(subject)}");
            sb.AppendLine();
            sb.Append(textBody.Trim());

            return new EmlParseResult(sb.ToString(), attachments);
        }

        /// <summary>Splits a raw message into headers and body, using either &lt;CR&gt;&lt;LF&gt;&lt;CR&gt;&lt;LF&gt; or &lt;LF&gt;&lt;LF&gt; as the separator, whichever comes first.</summary>
        private static bool TrySplitHeadersAndBody(string raw, out string headers, out string body)
        {
            // Both separators are searched for because messages may use CRLF or bare LF line
            // endings.
            int crlfIdx = raw.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            int lfIdx   = raw.IndexOf("\n\n",   StringComparison.Ordinal);
            int sepIdx, sepLen;
            // The earlier separator wins. Example: "A: 1\n\nB" gives crlfIdx -1 and lfIdx 4, so
            // headers "A: 1" and body "B"; "A: 1\r\n\r\nB" gives crlfIdx 4 and a 4-character
            // separator, again with body "B".
            if (crlfIdx >= 0 && (lfIdx < 0 || crlfIdx <= lfIdx)) { sepIdx = crlfIdx; sepLen = 4; }
            else if (lfIdx >= 0)                                  { sepIdx = lfIdx;   sepLen = 2; }
            else { headers = body = null; return false; }
            headers = raw.Substring(0, sepIdx);
            body    = raw.Substring(sepIdx + sepLen);
            return true;
        }

        /// <summary>Extracts non-text MIME parts (e.g. PDFs) as named attachments.</summary>
        private static List<EmlAttachment> ExtractAttachments(string body, string contentType, Func<string, bool> filter)
        {
            var result = new List<EmlAttachment>();
            // Only multipart messages are searched for attachments; a single-part message yields
            // an empty list even if it names a file.
            if (!contentType.Contains("multipart/", StringComparison.OrdinalIgnoreCase))
                return result;
            var boundary = GetMimeParameter(contentType, "boundary");
            if (boundary == null)
                return result;
            CollectMimeAttachments(body, boundary, result, filter);
            return result;
        }

        /// <summary>
        /// Handles one multipart level and recurses into nested multipart parts with their own
        /// boundary, appending to the one shared list so attachments from every depth end up flat,
        /// in document order.
        /// </summary>
        private static void CollectMimeAttachments(string body, string boundary, List<EmlAttachment> result, Func<string, bool> filter)
        {
            var delimiter = "--" + boundary;
            // The text before the first delimiter becomes parts[0], usually empty, and the closing
            // "--boundary--" leaves a piece starting with "--"; the check below skips both.
            var parts = body.Split(new[] { delimiter }, StringSplitOptions.None);

            foreach (var part in parts)
            {
                if (part.StartsWith("--", StringComparison.Ordinal) || string.IsNullOrWhiteSpace(part))
                    continue;

                if (!TrySplitHeadersAndBody(part, out var partHeaders, out var partBody))
                    continue;
                // Strips the line break left before the next delimiter, e.g. "QUJD\r\n" becomes
                // "QUJD"; trailing dashes are stripped as well.
                partBody = partBody.TrimEnd('\r', '\n', '-');

                var partContentType = GetEmlHeader(partHeaders, "Content-Type") ?? "";
                var partEncoding    = GetEmlHeader(partHeaders, "Content-Transfer-Encoding") ?? "";
                var partDisposition = GetEmlHeader(partHeaders, "Content-Disposition") ?? "";

                // A nested multipart part is not an attachment itself; only its children are
                // examined, using its own boundary.
                if (partContentType.Contains("multipart/", StringComparison.OrdinalIgnoreCase))
                {
                    var innerBoundary = GetMimeParameter(partContentType, "boundary");
                    if (innerBoundary != null)
                        CollectMimeAttachments(partBody, innerBoundary, result, filter);
                    continue;
                }

                // The Content-Disposition filename is preferred and the Content-Type name
                // parameter is the fallback; parts with neither, such as inline text bodies, are
                // passed over.
                var fileName = GetMimeParameter(partDisposition, "filename")
                            ?? GetMimeParameter(partContentType, "name");
                if (string.IsNullOrEmpty(fileName))
                    continue;

                // The caller's filter decides which attachments are kept.
                if (filter != null && !filter(fileName))
                    continue;

                // A part whose body fails to decode, such as malformed base64 throwing
                // FormatException, is dropped silently and the remaining parts are still
                // processed.
                try
                {
                    var bytes = DecodeBinaryBody(partBody, partEncoding);
                    result.Add(new EmlAttachment(fileName, bytes));
                }
                catch { }
            }
        }

        /// <summary>
        /// Base64 has CRLF, LF and spaces removed before decoding. Quoted-printable maps each
        /// decoded char back to one byte through Latin1, so "=FF" becomes byte 0xFF, and the result
        /// ends with Environment.NewLine from DecodeQuotedPrintable. Any other encoding is stored
        /// as the UTF-8 bytes of the text.
        /// </summary>
        private static byte[] DecodeBinaryBody(string body, string encoding)
        {
            if (encoding.Equals("base64", StringComparison.OrdinalIgnoreCase))
                return Convert.FromBase64String(body.Replace("\r\n", "").Replace("\n", "").Replace(" ", ""));
            if (encoding.Equals("quoted-printable", StringComparison.OrdinalIgnoreCase))
                return System.Text.Encoding.Latin1.GetBytes(DecodeQuotedPrintable(body));
            return System.Text.Encoding.UTF8.GetBytes(body);
        }

        /// <summary>
        /// When no text/plain part is found, or the multipart type has no boundary, the whole body
        /// is decoded with the top-level encoding; for a multipart body that usually returns the
        /// raw MIME text, delimiters included.
        /// </summary>
        private static string ExtractTextBody(string body, string contentType, string encoding)
        {
            if (contentType.Contains("multipart/", StringComparison.OrdinalIgnoreCase))
            {
                var boundary = GetMimeParameter(contentType, "boundary");
                if (boundary != null)
                {
                    var textPart = FindMultipartTextPlain(body, boundary);
                    if (textPart != null)
                        return textPart;
                }
            }
            return DecodeBody(body, encoding, contentType);
        }

        /// <summary>
        /// Depth-first search: parts are checked in order and a nested multipart block is searched
        /// before later siblings, so the first text/plain in document order wins. Null means none
        /// exists at any depth.
        /// </summary>
        private static string FindMultipartTextPlain(string body, string boundary)
        {
            var delimiter = "--" + boundary;
            var parts = body.Split(new[] { delimiter }, StringSplitOptions.None);

            foreach (var part in parts)
            {
                if (part.StartsWith("--", StringComparison.Ordinal) || string.IsNullOrWhiteSpace(part))
                    continue;

                if (!TrySplitHeadersAndBody(part, out var partHeaders, out var partBody))
                    continue;

                var partContentType = GetEmlHeader(partHeaders, "Content-Type") ?? "";
                var partEncoding = GetEmlHeader(partHeaders, "Content-Transfer-Encoding") ?? "";

                // StartsWith lets "text/plain; charset=utf-8" match while text/html is passed
                // over. This part body is not trimmed here; Parse trims the final text.
                if (partContentType.StartsWith("text/plain", StringComparison.OrdinalIgnoreCase))
                    return DecodeBody(partBody, partEncoding, partContentType);

                // Recurse into nested multipart blocks (e.g. multipart/alternative).
                if (partContentType.Contains("multipart/", StringComparison.OrdinalIgnoreCase))
                {
                    var nested = GetMimeParameter(partContentType, "boundary");
                    if (nested != null)
                    {
                        var found = FindMultipartTextPlain(partBody, nested);
                        if (found != null)
                            return found;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Empty or unknown encodings return the text unchanged, and so does base64 that fails to
        /// decode.
        /// </summary>
        private static string DecodeBody(string body, string encoding, string contentType)
        {
            if (encoding.Equals("quoted-printable", StringComparison.OrdinalIgnoreCase))
            {
                // The decoded bytes are read in the part's charset, UTF-8 when none is named and
                // one byte per character when the runtime does not know it.
                var charset = GetMimeParameter(contentType, "charset");
                System.Text.Encoding enc;
                try { enc = charset != null ? System.Text.Encoding.GetEncoding(charset) : System.Text.Encoding.UTF8; }
                catch { enc = System.Text.Encoding.Latin1; }
                // DecodeQuotedPrintable gives one char per byte, so Latin1.GetBytes recovers the
                // original bytes before the charset reads them; e.g. "=C3=A9" yields bytes C3 A9,
                // which UTF-8 reads as "é".
                return enc.GetString(System.Text.Encoding.Latin1.GetBytes(DecodeQuotedPrintable(body)));
            }
            if (encoding.Equals("base64", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    var cleaned = body.Replace("\r\n", "").Replace("\n", "").Replace(" ", "");
                    // Base64 text is always read as UTF-8; any charset parameter is not consulted
                    // on this path.
                    return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(cleaned));
                }
                catch { }
            }
            return body;
        }

        /// <summary>
        /// Lines ending in "=" are soft breaks joined to the next line with nothing between them;
        /// every other line, the last included, is followed by Environment.NewLine. Example:
        /// "ab=\r\ncd" gives "abcd" and a newline.
        /// </summary>
        private static string DecodeQuotedPrintable(string input)
        {
            var sb = new StringBuilder();
            var lines = input.Split('\n');

            foreach (var rawLine in lines)
            {
                var line = rawLine.TrimEnd('\r');

                if (line.EndsWith("=", StringComparison.Ordinal))
                {
                    // Soft line break — join with the next line.
                    sb.Append(DecodeQpLine(line.Substring(0, line.Length - 1)));
                }
                else
                {
                    sb.AppendLine(DecodeQpLine(line));
                }
            }

            return sb.ToString();
        }

        private static string DecodeQpLine(string line)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < line.Length; i++)
            {
                // Both hex digits must lie inside the line, so "=4" at the end is copied
                // literally, as is a pair that does not parse as hex, such as "=ZZ".
                if (line[i] == '=' && i + 2 < line.Length)
                {
                    var hex = line.Substring(i + 1, 2);
                    if (int.TryParse(hex, System.Globalization.NumberStyles.HexNumber, null, out var code))
                    {
                        // The value becomes a char from 0 to 255, one per byte, which callers turn
                        // back into bytes with Latin1; e.g. "=3D" gives "=".
                        sb.Append((char)code);
                        i += 2;
                        continue;
                    }
                }

                sb.Append(line[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Extracts the value of a header from the joined header block. Handles RFC 5322 folding,
        /// which always terminates with &lt;CRLF&gt; but is not guaranteed to appear at all header boundaries.
        /// </summary>
        private static string GetEmlHeader(string headers, string name)
        {
            // The name is matched with its colon at the start of a line, ignoring case, so "from:"
            // matches "From" but "Content-Type" does not match "Content-Type-X:".
            var prefix = name + ":";
            var lines = headers.Split('\n');
            StringBuilder value = null;

            foreach (var rawLine in lines)
            {
                var line = rawLine.TrimEnd('\r');

                // Indented lines count only right after a match, so continuations of other headers
                // are ignored. Example: "Subject: Hello\r\n world" gives "Hello world".
                if (value != null && (line.StartsWith(" ", StringComparison.Ordinal) || line.StartsWith("\t", StringComparison.Ordinal)))
                {
                    // Folded continuation: whitespace + content joins onto current value.
                    value.Append(' ');
                    value.Append(line.Trim());
                    continue;
                }

                // The first unindented line after a match ends the field, so only the first
                // occurrence of a repeated header is returned.
                if (value != null)
                    break; // field ended

                if (line.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    value = new StringBuilder(line.Substring(prefix.Length).Trim());
            }

            return value?.ToString().Trim();
        }

        /// <summary>
        /// Extracts a named MIME parameter from a header value, e.g. boundary from Content-Type.
        /// </summary>
        private static string GetMimeParameter(string headerValue, string parameter)
        {
            // A plain substring search that returns the first occurrence, so "name=" would also be
            // found inside "filename=".
            var idx = headerValue.IndexOf(parameter + "=", StringComparison.OrdinalIgnoreCase);
            if (idx < 0)
                return null;

            var start = idx + parameter.Length + 1;
            var rest = headerValue.Substring(start).Trim();

            if (rest.StartsWith("\"", StringComparison.Ordinal))
            {
                // A quoted value runs to the next quote, or to the end if unclosed:
                // 'boundary="abc"; x=1' gives abc. An unquoted value runs to the first ';' and is
                // trimmed.
                var end = rest.IndexOf('"', 1);
                return end >= 0 ? rest.Substring(1, end - 1) : rest.Substring(1);
            }

            var semiIdx = rest.IndexOf(';');
            return (semiIdx < 0 ? rest : rest.Substring(0, semiIdx)).Trim();
        }

        /// <summary>
        /// Decodes RFC 2047 encoded words: =?charset?Q?encoded-text?= or =?charset?B?base64?=.
        /// Non-encoded text is passed through unchanged.
        /// </summary>
        private static string DecodeEncodedWord(string value)
        {
            // Copies plain text between encoded words and replaces each "=?charset?enc?text?="
            // with its decoded text; i is the position just after the last word handled.
            var result = new StringBuilder();
            var i = 0;

            while (i < value.Length)
            {
                var start = value.IndexOf("=?", i, StringComparison.Ordinal);
                if (start < 0)
                {
                    result.Append(value.Substring(i));
                    break;
                }

                result.Append(value.Substring(i, start - i));

                var q1 = value.IndexOf('?', start + 2);
                var q2 = q1 < 0 ? -1 : value.IndexOf('?', q1 + 1);
                // The closing "?=" is looked for only after the second '?', so the separators
                // inside the word are not taken for the end; if any marker is missing, the rest of
                // the value is copied as is.
                var end = q2 < 0 ? -1 : value.IndexOf("?=", q2 + 1, StringComparison.Ordinal);
                if (end < 0)
                {
                    result.Append(value.Substring(start));
                    break;
                }

                var word = value.Substring(start + 2, end - (start + 2));
                var parts = word.Split('?');

                // The word must split into exactly charset, encoding and text, e.g.
                // "=?UTF-8?B?SGk=?=" gives "Hi". An unknown charset or bad base64 throws, and the
                // catch below keeps the original word.
                if (parts.Length == 3)
                {
                    try
                    {
                        var enc = System.Text.Encoding.GetEncoding(parts[0]);
                        if (parts[1].Equals("B", StringComparison.OrdinalIgnoreCase))
                            result.Append(enc.GetString(Convert.FromBase64String(parts[2])));
                        else if (parts[1].Equals("Q", StringComparison.OrdinalIgnoreCase))
                            result.Append(enc.GetString(System.Text.Encoding.Latin1.GetBytes(DecodeQpLine(parts[2].Replace('_', ' ')))));
                        else
                            result.Append(value.Substring(start, end + 2 - start));
                    }
                    catch
                    {
                        result.Append(value.Substring(start, end + 2 - start));
                    }
                }

                // Continues after "?="; any whitespace between two encoded words is copied as
                // plain text on the next pass.
                i = end + 2;
            }

            return result.ToString();
        }
    }
}
