/*
 * Plain data shapes for a completion exchange: a request carrying messages, a username and tools;
 * messages that may carry Base64-encoded attachments; a response reporting content, model, tokens
 * used and an optional ATD_Id; and a training-data update request keyed by ATD_Id with a session
 * id and end result.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Cyritia.Main.Logic.Models
{
    public class AiCompletionRequest
    {
        public string? Model { get; set; }
        public int? MaxTokens { get; set; }
        public List<AiMessage> Messages { get; set; } = [];
        public string Username { get; set; } = "";
        public List<AiTool> Tools { get; set; } = [];
    }

    public class AiTool
    {
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public string InputSchema { get; set; } = "";
    }

    public class AiMessage
    {
        public string Role { get; set; } = "";
        public string Content { get; set; } = "";
        public List<AiAttachment>? Attachments { get; set; }
    }

    public class AiAttachment
    {
        public string MediaType { get; set; } = "";
        public string Data { get; set; } = "";
        public AiAttachment() { }

        /// <summary>
        /// Infers the media type from the file extension, so an unknown or missing extension yields
        /// an empty media type.
        /// </summary>
        public AiAttachment(string filename, byte[] data)
            : this(filename, data, GetMediaType(filename)) { }

        public AiAttachment(string filename, byte[] data, string mediaType)
        {
            Filename = filename;
            // Bytes are stored as Base64 text, so a 3-byte array becomes 4 characters; null data
            // gives an empty string, because Convert.ToBase64String throws on null.
            Data = data != null ? Convert.ToBase64String(data) : "";
            MediaType = mediaType ?? "";
        }

        public string? Filename { get; set; }

        public static string GetMediaType(string fileName)
        {
            // ToLowerInvariant makes matching case-insensitive, so "Scan.PDF" maps to
            // application/pdf; a null name is treated as empty and falls through to the empty
            // default.
            return Path.GetExtension(fileName ?? "").ToLowerInvariant() switch
            {
                ".jpg" or ".jpeg" => "image/jpeg",
                ".png" => "image/png",
                ".gif" => "image/gif",
                ".webp" => "image/webp",
                ".pdf" => "application/pdf",
                ".txt" => "text/plain",
                ".eml" => "message/rfc822",
                ".msg" => "application/vnd.ms-outlook",
                _ => ""
            };
        }
    }

    public class AiTrainingDataUpdateRequest
    {
        public int ATD_Id { get; set; }
        public string SessionId { get; set; } = "";
        public string EndResult { get; set; } = "";
    }
    
    public class AiCompletionResponse
    {
        public int TokensUsed { get; set; }
        public string Content { get; set; } = "";
        public string Model { get; set; } = "";
        public int? ATD_Id { get; set; }
    }
}
