/*
 * Declares an asynchronous contract that takes email text, a username and optional attachments,
 * tools and model, and returns order JSON with an optional ATD_Id.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyritia.Main.Logic.Tools;
using Cyritia.Main.Logic.Models;

namespace Cyritia.Main.Logic
{
    public interface IEmailOrderAgent
    {
        Task<(string OrderJson, int? ATD_Id)> AnalyzeAsync(string emailText, string username, IEnumerable<AiAttachment>? attachments = null, IEnumerable<ITool>? tools = null, string? model = null, CancellationToken ct = default);
    }
}
