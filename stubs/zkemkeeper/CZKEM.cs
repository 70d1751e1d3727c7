// Stand-in for the ZKTeco terminal SDK (COM class zkemkeeper.CZKEM). No hardware is reached: each
// address of this machine is one plain in-memory device, empty when first connected to in this
// process, holding the users and fingerprint templates written to it through these calls.
// Only the members the suite calls are here (SetUserTmpExStr is how a template gets onto a device).
using System.Collections.Generic;

namespace zkemkeeper
{
    public class CZKEM
    {
        private class User
        {
            public string Name = "";
            public string Password = "";
            public int Privilege;
            public bool Enabled;
            public string CardNumber = "";
            public Dictionary<int, string> Templates = new Dictionary<int, string>();
            public Dictionary<int, int> TemplateFlags = new Dictionary<int, int>();
        }

        private class Device
        {
            // Users in enrolment order, keyed by enroll number (a string on this TFT device).
            public List<string> Order = new List<string>();
            public Dictionary<string, User> Users = new Dictionary<string, User>();
        }

        private static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();

        private Device device;
        private int commPassword;
        private List<string> readUsers = new List<string>();
        private int readPosition;
        private User lastRead;

        /// <summary>The comm password sent with the next Connect_Net (0 = none).</summary>
        public bool SetCommPassword(int CommKey)
        {
            commPassword = CommKey;
            return true;
        }

        /// <summary>
        /// Connects to the device at IPAdd. Only this machine's addresses answer; the device there
        /// has no comm password, so any password is accepted.
        /// </summary>
        public bool Connect_Net(string IPAdd, int Port)
        {
            device = null;
            if (!ThisMachine.Owns(IPAdd))
                return false;
            string key = IPAdd.Trim();
            lock (devices)
            {
                if (!devices.TryGetValue(key, out device))
                {
                    device = new Device();
                    devices.Add(key, device);
                }
            }
            return true;
        }

        /// <summary>No device is attached to this machine by USB.</summary>
        public bool Connect_USB(int MachineNumber)
        {
            device = null;
            return false;
        }

        public void Disconnect()
        {
            device = null;
            readUsers.Clear();
            lastRead = null;
        }

        /// <summary>The stand-in is a TFT device: enroll numbers are strings (the SSR_ calls).</summary>
        public bool IsTFTMachine(int dwMachineNumber)
        {
            return device != null;
        }

        /// <summary>Takes the device's user list for the GetAllUserInfo reads that follow.</summary>
        public bool ReadAllUserID(int dwMachineNumber)
        {
            if (device == null)
                return false;
            lock (device)
                readUsers = new List<string>(device.Order);
            readPosition = 0;
            lastRead = null;
            return true;
        }

        public bool ReadAllTemplate(int dwMachineNumber)
        {
            return device != null;
        }

        /// <summary>Next user of the list taken by ReadAllUserID; false after the last.</summary>
        public bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string Name, out string Password, out int Privilege, out bool Enabled)
        {
            dwEnrollNumber = ""; Name = ""; Password = ""; Privilege = 0; Enabled = false;
            User user;
            string code;
            if (!NextUser(out code, out user))
                return false;
            dwEnrollNumber = code; Name = user.Name; Password = user.Password; Privilege = user.Privilege; Enabled = user.Enabled;
            return true;
        }

        /// <summary>As SSR_GetAllUserInfo for numeric enroll numbers; other users are skipped.</summary>
        public bool GetAllUserInfo(int dwMachineNumber, ref int dwEnrollNumber, ref string Name, ref string Password, ref int Privilege, ref bool Enabled)
        {
            User user;
            string code;
            int number;
            do
            {
                if (!NextUser(out code, out user))
                    return false;
            } while (!int.TryParse(code, out number));
            dwEnrollNumber = number; Name = user.Name; Password = user.Password; Privilege = user.Privilege; Enabled = user.Enabled;
            return true;
        }

        /// <summary>The card number of the user read last.</summary>
        public bool GetStrCardNumber(out string ACardNumber)
        {
            ACardNumber = lastRead == null ? "" : lastRead.CardNumber;
            return lastRead != null;
        }

        /// <summary>Writes a user (new or replacing the one with this enroll number).</summary>
        public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
        {
            if (device == null || string.IsNullOrEmpty(dwEnrollNumber))
                return false;
            lock (device)
            {
                User user;
                if (!device.Users.TryGetValue(dwEnrollNumber, out user))
                {
                    user = new User();
                    device.Users.Add(dwEnrollNumber, user);
                    device.Order.Add(dwEnrollNumber);
                }
                user.Name = Name ?? "";
                user.Password = Password ?? "";
                user.Privilege = Privilege;
                user.Enabled = Enabled;
            }
            return true;
        }

        public bool SetUserInfo(int dwMachineNumber, int dwEnrollNumber, string Name, string Password, int Privilege, bool Enabled)
        {
            return SSR_SetUserInfo(dwMachineNumber, dwEnrollNumber.ToString(), Name, Password, Privilege, Enabled);
        }

        /// <summary>BackupNumber 0-9 removes that finger's template; 12 removes the user with all its data.</summary>
        public bool SSR_DeleteEnrollData(int dwMachineNumber, string dwEnrollNumber, int dwBackupNumber)
        {
            if (device == null)
                return false;
            lock (device)
            {
                User user;
                if (dwEnrollNumber == null || !device.Users.TryGetValue(dwEnrollNumber, out user))
                    return false;
                if (dwBackupNumber == 12)
                {
                    device.Users.Remove(dwEnrollNumber);
                    device.Order.Remove(dwEnrollNumber);
                    return true;
                }
                user.TemplateFlags.Remove(dwBackupNumber);
                return user.Templates.Remove(dwBackupNumber);
            }
        }

        public bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            return SSR_DeleteEnrollData(dwMachineNumber, dwEnrollNumber.ToString(), dwBackupNumber);
        }

        /// <summary>The device's data is always current; nothing is pending.</summary>
        public bool RefreshData(int dwMachineNumber)
        {
            return device != null;
        }

        /// <summary>The stand-in keeps no device options.</summary>
        public bool GetSysOption(int dwMachineNumber, string Option, out string Value)
        {
            Value = "";
            return false;
        }

        /// <summary>The stand-in has no firmware to report.</summary>
        public bool GetFirmwareVersion(int dwMachineNumber, ref string strVersion)
        {
            return false;
        }

        /// <summary>Stores a finger's template (and its flag) for an enrolled user.</summary>
        public bool SetUserTmpExStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, int Flag, string TmpData)
        {
            if (device == null || string.IsNullOrEmpty(TmpData) || dwFingerIndex < 0 || dwFingerIndex > 9)
                return false;
            lock (device)
            {
                User user;
                if (dwEnrollNumber == null || !device.Users.TryGetValue(dwEnrollNumber, out user))
                    return false;
                user.Templates[dwFingerIndex] = TmpData;
                user.TemplateFlags[dwFingerIndex] = Flag;
            }
            return true;
        }

        public bool GetUserTmpExStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out int Flag, out string TmpData, out int TmpLength)
        {
            Flag = 0; TmpData = ""; TmpLength = 0;
            if (!FindTemplate(dwEnrollNumber, dwFingerIndex, out TmpData))
                return false;
            lock (device)
                Flag = device.Users[dwEnrollNumber].TemplateFlags[dwFingerIndex];
            TmpLength = TmpData.Length;
            return true;
        }

        public bool SSR_GetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out string TmpData, out int TmpLength)
        {
            TmpLength = 0;
            if (!FindTemplate(dwEnrollNumber, dwFingerIndex, out TmpData))
                return false;
            TmpLength = TmpData.Length;
            return true;
        }

        public bool GetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, ref string TmpData, ref int TmpLength)
        {
            string data;
            if (!FindTemplate(dwEnrollNumber.ToString(), dwFingerIndex, out data))
                return false;
            TmpData = data;
            TmpLength = data.Length;
            return true;
        }

        private bool FindTemplate(string code, int finger, out string data)
        {
            data = "";
            if (device == null || code == null)
                return false;
            lock (device)
            {
                User user;
                return device.Users.TryGetValue(code, out user) && user.Templates.TryGetValue(finger, out data);
            }
        }

        private bool NextUser(out string code, out User user)
        {
            code = null;
            user = null;
            lastRead = null;
            if (device == null)
                return false;
            lock (device)
            {
                // Users deleted since ReadAllUserID are passed over.
                while (readPosition < readUsers.Count)
                {
                    code = readUsers[readPosition++];
                    if (device.Users.TryGetValue(code, out user))
                    {
                        lastRead = user;
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
