using Cyritia.Main.Model;
using System;
using System.CodeDom.Compiler;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Cyritia.Main.Message.Server.Library
{
    [GeneratedCode("System.Runtime.Serialization", "10.0.0.0")]
    [DataContract(Name = "StatusTypes", Namespace = "http://schemas.datacontract.org/2004/07/Cyritia.Main.Message.Server")]
    public enum StatusTypes : int
    {
        [EnumMember]
        Normal = 1,
        [EnumMember]
        Away = 2,
        [EnumMember]
        Busy = 3,
        [EnumMember]
        Logoff = 4
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "10.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "User", Namespace = "http://schemas.datacontract.org/2004/07/Cyritia.Main.Message.Server")]
    [System.SerializableAttribute()]
    public class User : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged
    {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Office[] OfficesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private StatusTypes StatusField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IdField, value) != true))
                {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NameField, value) != true))
                {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Office[] Offices
        {
            get
            {
                return this.OfficesField;
            }
            set
            {
                if ((this.OfficesField != value))
                {
                    this.OfficesField = value;
                    this.RaisePropertyChanged("Offices");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public StatusTypes Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                if ((this.StatusField.Equals(value) != true))
                {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// An enum of our message types.
    /// Changing or re-sequencing this will break recorded messages that might be fed to our error
    /// handling system.  Add ONLY to the list here
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "10.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name = "MessageType", Namespace = "http://schemas.datacontract.org/2004/07/Cyritia.Main.Message.Server")]
    public enum MessageType : int
    {
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DispatchShipment = 2,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DispatchDriverMessage = 9,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InternetOrder = 10,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UpdateMessage = 12,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RefreshData = 19,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        MobileDataSettings = 21,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PrintRequest = 22,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DispatchV2 = 24,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ChatMessage = 25,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ChatUserUpdate = 26,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OrderInUseOrModifiedByUser = 27,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OptimizationReport = 28,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        MobileMessage = 29,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DataHasUpdated = 30,
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DriverMessage = 31,
    }
}
