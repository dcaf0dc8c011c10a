/*
 * Factory that creates IWindowViewer instances; it also closes open windows, routes chat messages
 * and exposes a design flag.
 */
using Cyritia.Main.Message.Server.Library;

namespace Cyritia.Main.Common.WindowViewer
{
    public interface IWindowViewerFactory
    {
        bool CloseOpenWindows(object currentFormParam, object currentWindowParam);
        IWindowViewer Create(WindowViewerFactoryParameter parameter);
        /// <summary>
        /// The callback takes the same ChatMessage type that is received.
        /// </summary>
        void ReceiveChatMessage(ChatMessage message, Action<ChatMessage> method);
        bool UseNewDesign { get; }
    }
}
