/*
 * Declares a completion call that sends a message list with an optional model, token limit, tools
 * and endpoint suffix, and a follow-up call that records an end result against an ATD_Id and
 * session id.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyritia.Main.Logic.Models;

namespace Cyritia.Main.Logic
{
    public interface ILogicClient
    {
        Task<AiCompletionResponse> CompleteAsync(List<AiMessage> messages, string username, 
            string? model = null, int? maxTokens = null, List<AiTool>? tools = null, 
            string? endpointSuffix = null, CancellationToken ct = default);
        Task UpdateTrainingDataEndResultAsync(int ATD_Id, string sessionId, string endResult, CancellationToken ct = default);
    }
}
