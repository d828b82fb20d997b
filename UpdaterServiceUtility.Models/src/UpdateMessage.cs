/*
 * Adds an update file's path and its hash to the base pipe message.
 */
namespace UpdaterServiceUtility.Models
{
    public class UpdateMessage:NamedPipeMessage
    {
        public string UpdateFilePath;
        public string UpdateFileHash;
    }
}
