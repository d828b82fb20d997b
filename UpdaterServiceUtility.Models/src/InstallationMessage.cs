/*
 * Extends the base pipe message with a single flag telling whether installation was triggered.
 */
namespace UpdaterServiceUtility.Models
{
    public class InstallationMessage : NamedPipeMessage
    { 
        public bool IsInstallationTriggered;
    }
}
