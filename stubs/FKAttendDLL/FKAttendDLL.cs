// Stand-in for the FK (Hysoon) terminal SDK wrapper FKAttendDLL. No hardware is reached: each address
// of this machine is one plain in-memory device, empty when first connected to in this process. It
// holds its users' names, privileges and enrolled backup numbers (put there only by
// FK_PutEnrollData_StringID, a test's own call: nothing in the suite enrols on an FK device), and the
// push-server address set on it. One connection at a time, handle 1 (the only handle the suite
// passes). Only the members the suite calls are here. Return values: 1 = done; -1 = no connection /
// refused; -2 = no such user or enroll data on the device.
using System.Collections.Generic;

public static class FKAttendDLL
{
    private const int RUN_SUCCESS = 1;
    private const int ERR_NOT_CONNECTED = -1;
    private const int ERR_NO_DATA = -2;
    /// <summary>The handle of the one connection.</summary>
    private const int HANDLE = 1;

    private class User
    {
        public string Name = "";
        public int Privilege;
        public HashSet<int> BackupNumbers = new HashSet<int>();
    }

    private class Device
    {
        public Dictionary<string, User> Users = new Dictionary<string, User>();
        /// <summary>The enrolled records listed by FK_ReadAllUserID, handed out one per call.</summary>
        public Queue<KeyValuePair<string, int>> Listed = new Queue<KeyValuePair<string, int>>();
        public bool Enabled = true;
        public string ServerHost = "";
        public int ServerPort;
        public int ServerTimeout;
    }

    private static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
    private static Device connected;

    /// <summary>
    /// Connects to the device at strIpAddress (only this machine's addresses answer) and returns
    /// handle 1. The device has no comm password and the SDK licence number is not checked.
    /// </summary>
    public static int FK_ConnectNet(int anMachineNo, string strIpAddress, int anNetPort, int anTimeOut, int anProtocolType, int anNetPassword, int anLicense)
    {
        lock (devices)
        {
            connected = null;
            if (!ThisMachine.Owns(strIpAddress))
                return ERR_NOT_CONNECTED;
            string key = strIpAddress.Trim();
            if (!devices.TryGetValue(key, out connected))
            {
                connected = new Device();
                devices.Add(key, connected);
            }
            return HANDLE;
        }
    }

    /// <summary>No device is attached to this machine by USB.</summary>
    public static int FK_ConnectUSB(int anMachineNo, int anLicense)
    {
        lock (devices)
            connected = null;
        return ERR_NOT_CONNECTED;
    }

    public static void FK_DisConnect(int anHandleIndex)
    {
        lock (devices)
            connected = null;
    }

    /// <summary>RUN_SUCCESS: the device takes enroll numbers as strings (the _StringID calls).</summary>
    public static int FK_GetIsSupportStringID(int anHandleIndex)
    {
        return Connected(anHandleIndex) == null ? ERR_NOT_CONNECTED : RUN_SUCCESS;
    }

    public static int FK_EnableDevice(int anHandleIndex, int anEnableFlag)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
            device.Enabled = anEnableFlag != 0;
        return RUN_SUCCESS;
    }

    /// <summary>The address the device pushes its logs to (empty until set).</summary>
    public static int FK_GetServerNetInfo(int anHandleIndex, ref string astrServerIPAddress, ref int anServerPort, ref int anServerRequest)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
        {
            astrServerIPAddress = device.ServerHost;
            anServerPort = device.ServerPort;
            anServerRequest = device.ServerTimeout;
        }
        return RUN_SUCCESS;
    }

    public static int FK_SetServerNetInfo(int anHandleIndex, string astrServerIPAddress, int anServerPort, int anServerRequest)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
        {
            device.ServerHost = astrServerIPAddress ?? "";
            device.ServerPort = anServerPort;
            device.ServerTimeout = anServerRequest;
        }
        return RUN_SUCCESS;
    }

    /// <summary>Removes one backup number's enroll data; a user left with none is removed.</summary>
    public static int FK_DeleteEnrollData_StringID(int anHandleIndex, string apEnrollNumber, int anBackupNumber)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
        {
            User user;
            if (apEnrollNumber == null || !device.Users.TryGetValue(apEnrollNumber, out user) || !user.BackupNumbers.Remove(anBackupNumber))
                return ERR_NO_DATA;
            if (user.BackupNumbers.Count == 0)
                device.Users.Remove(apEnrollNumber);
        }
        return RUN_SUCCESS;
    }

    public static int FK_DeleteEnrollData(int anHandleIndex, uint anEnrollNumber, int anBackupNumber)
    {
        return FK_DeleteEnrollData_StringID(anHandleIndex, anEnrollNumber.ToString(), anBackupNumber);
    }

    /// <summary>Sets the privilege of a user holding enroll data under this backup number.</summary>
    public static int FK_ModifyPrivilege_StringID(int anHandleIndex, string apEnrollNumber, int anBackupNumber, int anMachinePrivilege)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
        {
            User user;
            if (apEnrollNumber == null || !device.Users.TryGetValue(apEnrollNumber, out user) || !user.BackupNumbers.Contains(anBackupNumber))
                return ERR_NO_DATA;
            user.Privilege = anMachinePrivilege;
        }
        return RUN_SUCCESS;
    }

    public static int FK_ModifyPrivilege(int anHandleIndex, uint anEnrollNumber, int anBackupNumber, int anMachinePrivilege)
    {
        return FK_ModifyPrivilege_StringID(anHandleIndex, anEnrollNumber.ToString(), anBackupNumber, anMachinePrivilege);
    }

    public static int FK_SetUserName_StringID(int anHandleIndex, string apEnrollNumber, string astrUserName)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
        {
            User user;
            if (apEnrollNumber == null || !device.Users.TryGetValue(apEnrollNumber, out user))
                return ERR_NO_DATA;
            user.Name = astrUserName ?? "";
        }
        return RUN_SUCCESS;
    }

    public static int FK_SetUserName(int anHandleIndex, uint anEnrollNumber, string astrUserName)
    {
        return FK_SetUserName_StringID(anHandleIndex, anEnrollNumber.ToString(), astrUserName);
    }

    /// <summary>Enrols data under one backup number (0-9 fingers, 10 password, 11 card, 12 face).</summary>
    public static int FK_PutEnrollData_StringID(int anHandleIndex, string apEnrollNumber, int anBackupNumber, int anMachinePrivilege, byte[] apnEnrollData, int anPassWord)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
        {
            User user;
            if (!device.Users.TryGetValue(apEnrollNumber, out user))
            {
                user = new User();
                device.Users.Add(apEnrollNumber, user);
            }
            user.Privilege = anMachinePrivilege;
            user.BackupNumbers.Add(anBackupNumber);
        }
        return RUN_SUCCESS;
    }

    /// <summary>Lists the device's enrolled records for FK_GetAllUserID_StringID to hand out.</summary>
    public static int FK_ReadAllUserID(int anHandleIndex)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
        {
            device.Listed.Clear();
            foreach (KeyValuePair<string, User> user in device.Users)
                foreach (int backup in user.Value.BackupNumbers)
                    device.Listed.Enqueue(new KeyValuePair<string, int>(user.Key, backup));
        }
        return RUN_SUCCESS;
    }

    /// <summary>The next listed record; ERR_NO_DATA once all have been handed out.</summary>
    public static int FK_GetAllUserID_StringID(int anHandleIndex, ref string apEnrollNumber, ref int anBackupNumber, ref int anMachinePrivilege, ref int anEnableFlag)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
        {
            if (device.Listed.Count == 0)
                return ERR_NO_DATA;
            KeyValuePair<string, int> record = device.Listed.Dequeue();
            User user;
            if (!device.Users.TryGetValue(record.Key, out user))
                return ERR_NO_DATA;
            apEnrollNumber = record.Key;
            anBackupNumber = record.Value;
            anMachinePrivilege = user.Privilege;
            anEnableFlag = 1;
        }
        return RUN_SUCCESS;
    }

    public static int FK_GetUserName_StringID(int anHandleIndex, string apEnrollNumber, ref string astrUserName)
    {
        Device device = Connected(anHandleIndex);
        if (device == null)
            return ERR_NOT_CONNECTED;
        lock (device)
        {
            User user;
            if (apEnrollNumber == null || !device.Users.TryGetValue(apEnrollNumber, out user))
                return ERR_NO_DATA;
            astrUserName = user.Name;
        }
        return RUN_SUCCESS;
    }

    private static Device Connected(int anHandleIndex)
    {
        lock (devices)
            return anHandleIndex == HANDLE ? connected : null;
    }
}
