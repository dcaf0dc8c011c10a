/*
 * Holds one message's id, receiver, text, size and integer hash; the string properties start as
 * "", so a new instance carries no null there.
 */
namespace Cyritia.Main.Model.Link {
    public class EdiMessage {
        #region Props

        public string Id { get; set; } = "";
        
        public string Receiver { get; set; } = "";

        public string Message { get; set; } = "";

        /// <summary>
        /// Bytes
        /// </summary>
        public int MessageSize { get; set; }

        public int MessageHash { get; set; }

        #endregion

        #region Public

        #endregion
    }
}
