/*
 * Defines the WCF contract a client uses to read and change the permission profile, auto-start,
 * colour inversion and shortcut settings, with the bool results reporting each call's outcome.
 */
using System.ServiceModel;

namespace UsbFlashDrivesControl.Proxy
{
    /// <summary>
    /// SessionMode.Required makes every client of this contract use a binding that supports
    /// sessions.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IProxy
    {
        [OperationContract]
        bool Subscribe();
        [OperationContract]
        Profile GetProfile();
        [OperationContract]
        bool SetProfile(Profile profile);
        [OperationContract]
        bool GetAutoStart();
        [OperationContract]
        bool SetAutoStart(string path, bool value);
        [OperationContract]
        bool GetInvertColor();
        [OperationContract]
        bool SetInvertColor(bool value);
        [OperationContract]
        bool CreateShortcut(string path, string shortcutFolder);
    }
}
