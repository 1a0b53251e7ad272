namespace LoginManager {
    
    
    // Named only as a known type; XmlSerializer refuses an enum with no member.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public enum State {
        None,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public enum MessageType {
        Information,
        Warning,
        Error,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public enum GrantType {
        /// <summary>
        /// Read, Write and Execute take the values 0, 1 and 2 from their order, but on the wire
        /// only the names count.
        /// </summary>
        Read,
        Write,
        Execute,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public enum DBNetworkType {
        /// <summary>
        /// Undefined is the only member, so any other name the service sends fails deserialization.
        /// </summary>
        Undefined,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public enum SerialNumberType {
        None,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public enum ActivationState {
        NotActivated,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public enum LoginSlotType {
        None,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public partial class Advertisement {
        
        /// <summary>
        /// Order fixes the element sequence as ID, Body, Type. Once one member of a class sets
        /// Order, XmlSerializer requires it on every serialized member, so a new property needs one
        /// too.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ID { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Body { get; set; }
        
        /// <summary>
        /// Travels as a MessageType name, for example "Warning".
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public MessageType Type { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public partial class ProxySettings {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Server { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Port { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public partial class TbSenderDatabaseInfo {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Company { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ConnectionString { get; set; }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public partial class DmsDatabaseInfo {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public partial class DataSynchroDatabaseInfo {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public partial class ModuleNameInfo {
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alrorel.it/LoginManager/")]
    public partial class ClientData {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationStream", WrapperNamespace="http://alrorel.it/LoginManager/", IsWrapped=true)]
    public partial class GetConfigurationStreamRequest {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationStreamResponse", WrapperNamespace="http://alrorel.it/LoginManager/", IsWrapped=true)]
    public partial class GetConfigurationStreamResponse {
        
        /// <summary>
        /// DataType base64Binary sends the bytes as base64 text inside the
        /// GetConfigurationStreamResponse wrapper element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://alrorel.it/LoginManager/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetConfigurationStreamResult;
    }
}
