/*
 * Reads and writes Windows settings for removable storage through the IProxy contract: the
 * removable-storage policy flags, a machine-wide Run entry, a program setting in
 * HKEY_LOCAL_MACHINE, and a .lnk shortcut. Each setter runs its work inside Attempt, which logs
 * any exception and returns success as a bool. Getters read the registry directly. Policy flags
 * are stored inverted: a Profile permission of true is written as a Deny_ value of 0.
 */
using System;
using System.IO;
using System.Security.Permissions;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using UsbFlashDrivesControl.Log;

namespace UsbFlashDrivesControl.Proxy
{
    public class ProxyService : IProxy
    {
        private const string ProgramName = "UsbFlashDrivesControl";
        private const string PolicyKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\RemovableStorageDevices\{53f5630d-b6bf-11d0-94f2-00a0c91efb8b}";
        private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        private const string SettingsKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\VelriLor.org\" + ProgramName;

        public bool Subscribe()
        {
            Write.Info("Client subscribed");
            return true;
        }

        public Profile GetProfile()
        {
            // A missing key or value reads as not denied, so an unconfigured machine reports every
            // permission as allowed.
            return new Profile { Read = !IsSet(PolicyKey, "Deny_Read"), Write = !IsSet(PolicyKey, "Deny_Write"), Execute = !IsSet(PolicyKey, "Deny_Execute") };
        }

        public bool SetProfile(Profile profile)
        {
            return Attempt(() =>
            {
                Registry.SetValue(PolicyKey, "Deny_Read", profile.Read ? 0 : 1);
                Registry.SetValue(PolicyKey, "Deny_Write", profile.Write ? 0 : 1);
                Registry.SetValue(PolicyKey, "Deny_Execute", profile.Execute ? 0 : 1);
            });
        }

        public bool GetAutoStart()
        {
            // Returns null when either the key or the value is absent, so any stored path counts
            // as enabled.
            return Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + RunKey, ProgramName, null) != null;
        }

        /// <summary>
        /// The role demand runs before Attempt. A caller outside Administrators gets an exception,
        /// not false.
        /// </summary>
        [PrincipalPermission(SecurityAction.Demand, Role = "Administrators")]
        public bool SetAutoStart(string path, bool value)
        {
            return Attempt(() =>
            {
                // CreateSubKey opens the key for writing when it already exists.
                using (var key = Registry.LocalMachine.CreateSubKey(RunKey))
                {
                    if (value)
                    {
                        key.SetValue(ProgramName, path);
                        return;
                    }
                    // Passing false means removing an absent entry does not throw.
                    key.DeleteValue(ProgramName, false);
                }
            });
        }

        public bool GetInvertColor()
        {
            return IsSet(SettingsKey, "InvertColor");
        }

        public bool SetInvertColor(bool value)
        {
            return Attempt(() => Registry.SetValue(SettingsKey, "InvertColor", value ? 1 : 0));
        }

        [PrincipalPermission(SecurityAction.Demand, Role = "Administrators")]
        public bool CreateShortcut(string path, string shortcutFolder)
        {
            return Attempt(() =>
            {
                // The link is named after the target's file name. For example, "/usbc.exe" gives
                // "usbc.lnk" inside shortcutFolder.
                var shortcut = (IWshShortcut)new WshShell().CreateShortcut(Path.Combine(shortcutFolder, Path.GetFileNameWithoutExtension(path) + ".lnk"));
                shortcut.TargetPath = path;
                shortcut.WorkingDirectory = Path.GetDirectoryName(path);
                shortcut.Description = ProgramName;
                shortcut.Save();
            });
        }

        private static bool IsSet(string key, string name)
        {
            // A missing value falls back to 0, and a missing key gives null. Both compare unequal
            // to 1, so only a stored 1 counts as set.
            return Equals(Registry.GetValue(key, name, 0), 1);
        }

        /// <summary>
        /// Turns any exception into a logged message and a false result, so no failure reaches the
        /// client from inside the action.
        /// </summary>
        private static bool Attempt(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception exception)
            {
                Write.Error(exception.Message);
                return false;
            }
        }
    }
}
