/*
 * Carries the result of sending data from a sender to a receiver: the data, any response text, and
 * an ActionTypes value.
 */
namespace Cyritia.Main.Model.Link {
    public class SendMessageResponseData {
        #region Props

        public string Id { get; set; } = "";

        public string Sender { get; set; } = "";

        public string Receiver { get; set; } = "";

        public string Data { get; set; } = "";

        public string Response { get; set; } = "";

        public ActionTypes Action { get; set; }

        #endregion

        #region Nested

        /// <summary>
        /// Numbering starts at 1, so Action on a new instance is 0, which names no member until it
        /// is set.
        /// </summary>
        public enum ActionTypes {
            DirectCallWithResponse = 1,
            MessageStored,
            Error,
            PartnershipNotActive
        }
        #endregion
    }
}
