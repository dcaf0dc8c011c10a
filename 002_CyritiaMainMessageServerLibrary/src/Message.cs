/*
 * Defines the data classes the message server carries: a chat message with a sender and receiver
 * slots for a user, an office or a group, the office and group records, and two EventArgs wrappers
 * that pass a message or a user array to handlers. Each property setter stores the new value and
 * raises PropertyChanged only when the value is a different reference. Each class owns its own
 * event and raise helper, and no state is shared between instances.
 */
namespace Cyritia.Main.Message.Server.Library
{
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System;
    using Cyritia.Main.Model;
    using Cyritia.Main.Utility;

    /// <summary>
    /// Holds one chat message: its text, its sender and three receiver slots. No code here enforces
    /// that exactly one receiver is set, so any combination, including none, is accepted.
    /// </summary>
    public class ChatMessage
    {

        /// <summary>
        /// Plain auto-property with no change notification, unlike the other properties.
        /// </summary>
        public ExtensionDataObject ExtensionData { get; set; }

        private string MessageField;

        private Office ReceiverOfficeField;

        private User ReceiverUserField;

        private Group ReceiverGroupField;

        private User SenderField;

        public string Message
        {
            get => MessageField;
            set
            {
                // Compares references, not text: assigning a new string with the same characters
                // still raises the event, while reassigning the same instance, or null over null,
                // does nothing.
                if (!ReferenceEquals(MessageField, value))
                {
                    MessageField = value;
                    RaisePropertyChanged("Message");
                }
            }
        }

        public Office ReceiverOffice
        {
            get => ReceiverOfficeField;
            set
            {
                // Office does not overload ==, so this is a reference comparison with the same
                // effect as the ReferenceEquals checks in the other setters.
                if (ReceiverOfficeField != value)
                {
                    ReceiverOfficeField = value;
                    RaisePropertyChanged("ReceiverOffice");
                }
            }
        }

        public User ReceiverUser
        {
            get => ReceiverUserField;
            set
            {
                if (!ReferenceEquals(ReceiverUserField, value))
                {
                    ReceiverUserField = value;
                    RaisePropertyChanged("ReceiverUser");
                }
            }
        }

        public Group ReceiverGroup
        {
            get => ReceiverGroupField;
            set
            {
                if (ReceiverGroupField != value)
                {
                    ReceiverGroupField = value;
                    RaisePropertyChanged("ReceiverGroup");
                }
            }
        }

        public User Sender
        {
            get => SenderField;
            set
            {
                if (!ReferenceEquals(SenderField, value))
                {
                    SenderField = value;
                    RaisePropertyChanged("Sender");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot make the invocation hit null.
            var caller = PropertyChanged;
            if (caller != null)
                caller(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Group receiver identified by Id and Name; Office below has the same shape and notification
    /// behaviour.
    /// </summary>
    public class Group
    {

        public ExtensionDataObject ExtensionData { get; set; }

        private string IdField;

        private string NameField;

        public string Id
        {
            get => IdField;
            set
            {
                if (!ReferenceEquals(IdField, value))
                {
                    IdField = value;
                    RaisePropertyChanged("Id");
                }
            }
        }

        public string Name
        {
            get => NameField;
            set
            {
                if (!ReferenceEquals(NameField, value))
                {
                    NameField = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var caller = PropertyChanged;
            if (caller != null)
                caller(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class Office
    {

        public ExtensionDataObject ExtensionData { get; set; }

        private string IdField;

        private string NameField;

        public string Id
        {
            get => IdField;
            set
            {
                if (!ReferenceEquals(IdField, value))
                {
                    IdField = value;
                    RaisePropertyChanged("Id");
                }
            }
        }

        public string Name
        {
            get => NameField;
            set
            {
                if (!ReferenceEquals(NameField, value))
                {
                    NameField = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var caller = PropertyChanged;
            if (caller != null)
                caller(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class ChatMessageEventArgs : EventArgs
    {
        public ChatMessage Message { get; set; }
        /// <summary>
        /// Stores the given message reference as is, and null is accepted.
        /// </summary>
        public ChatMessageEventArgs(ChatMessage message)
        {
            Message = message;
        }
    }

    public class ChatUserEventArgs : EventArgs
    {
        public User[] Users { get; set; }
        public ChatUserEventArgs(User[] users)
        {
            // Keeps the caller's array itself, so later changes to its elements show through
            // Users.
            Users = users;
        }
    }
}
