/*
 * Request-parameter holders for message groups and their messages. Most classes carry OFF_Id with
 * a MEG_Id, some adding one flag. The save class wraps a MessageGroup, and the rows class carries
 * a list of Message models alongside a MEG_Id. There is no logic, so omitted values keep their
 * defaults.
 */
using NodaTime;
using Cyritia.Main.Model;
using System.Collections;
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters.Settings.Messages
{
    public class MessageGroupGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
    public class MessageGroupSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int MEG_Id { get; set; }
    }
    public class MessageGroupSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int MEG_Id { get; set; }
        public bool MEG_Active { get; set; }
    }
    public class MessageGroupCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int MEG_Id { get; set; }
    }
    public class MessageGroupDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int MEG_Id { get; set; }
    }
    public class MessageGroupChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int MEG_Id { get; set; }
        public bool Up { get; set; }
    }
    public class MessageGroupChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
    public class MessageGroupSearchParameter
    {
        public int OFF_Id { get; set; }
        public bool activeOnly { get; set; }
    }
    public class MessageGroupGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int MEG_Id { get; set; }
    }
    public class MessageGroupSaveParameter
    {
        public MessageGroup mod { get; set; }
    }
    /// <summary>
    /// Carries four ids in one request. Each is 0 if left unset, and nothing here requires all of
    /// them.
    /// </summary>
    public class MessageGroupGetREPIdParameter
    {
        public int OFF_Id { get; set; }
        public int MEG_Id { get; set; }
        public int MET_Id { get; set; }
        public int PST_Id { get; set; }
    }
    public class MessageGroupSaveRowsParameter
    {
        /// <summary>
        /// Typed as IList, so any list implementation fits. It is null when omitted and may also be
        /// empty, which nothing here rejects.
        /// </summary>
        public IList<Message> models { get; set; }
        /// <summary>
        /// No OFF_Id travels with the rows; MEG_Id is the only id in this request.
        /// </summary>
        public int MEG_Id { get; set; }
    }
}
