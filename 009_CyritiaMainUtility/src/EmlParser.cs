using System.Collections.Generic;

namespace Cyritia.Main.Utility;

/// <summary>Body text of an EML file along with any decoded attachments.</summary>
public record EmlParseResult(
    string Body,
    IReadOnlyList<EmlAttachment> Attachments);

/// <summary>A decoded MIME attachment from an EML file.</summary>
public record EmlAttachment(string FileName, byte[] Data);
