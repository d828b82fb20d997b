/*
 * Defines one constant: the pipe name that client and server must share to connect.
 */
namespace UpdaterServiceUtility.Models
{
    public class Constants
    {
        public const string UpdaterServicePipeName = "UpdaterServicePipe-800fad42-1d0f-4f66-8e18-8a0938cdc721";
    }
}
