/*
 * Base message type that carries only a MessageType tag. Subclasses add the payload fields for
 * each kind of message.
 */
namespace UpdaterServiceUtility.Models
{
    public class NamedPipeMessage
    {
        public MessageType MessageType;
    }
    public enum MessageType
    {
        Error = 0,
        InstallUpdate = 1,
        InstallationStatus = 2,
        Disconnect = 3,
    }
}
