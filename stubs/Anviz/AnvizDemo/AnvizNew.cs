// Stand-in for the new Anviz terminal SDK (CChex_* calls, AnvizDemo.AnvizNew). No hardware is
// reached: each address of this machine is one plain in-memory device, empty when first connected to
// in this process, holding the persons and fingerprint templates written to it. As with the SDK,
// requests are answered through a queue that the caller drains with CChex_Update: each reply comes
// with the device index and its reply type, and its bytes are one of the CCHEX_RET_* structures.
// Reply types: 2 login, 3 logout, 5 fingerprint upload, 7 person upload, 72 person upload (W2
// record), 89 person upload (28-byte id), 9 one listed person, 31 delete. Result 0 = done, 1 = failed.
// The stand-in device reports type flag 0 (a device with 5-byte numeric ids). Only the members the
// suite calls are here. Calls return 1 when the request is queued, -1 for an unknown handle or device.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace AnvizDemo
{
    public class AnvizNew
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_CONNECTION_AUTHENTICATION_STRU
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] username;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] password;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_RET_DEV_LOGIN_STRU
        {
            public int DevIdx;
            public int MachineId;
            public uint DevTypeFlag;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DevType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Version;
            /// <summary>"address:port" as connected to.</summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public byte[] Addr;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_RET_DEV_LOGOUT_STRU
        {
            public int DevIdx;
            public int MachineId;
        }

        /// <summary>The start every CCHEX_RET_* reply but the login/logout ones shares.</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_RET_COMMON_STRU
        {
            public int MachineId;
            public int Result;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_RET_DEL_EMPLOYEE_INFO_STRU
        {
            public int MachineId;
            public int Result;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] EmployeeId;
            public byte operation;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID
        {
            public int MachineId;
            public int Result;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public byte[] EmployeeId;
            public byte operation;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_RET_DLFINGERPRT_STRU_VER_4_NEWID
        {
            public int MachineId;
            public int Result;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public byte[] EmployeeId;
            public byte FpIndex;
        }

        /// <summary>A person with a 5-byte id (most significant byte first), as uploaded and as listed.</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_RET_PERSON_INFO_STRU
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] EmployeeId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] EmployeeName;
            public int password;
            public byte password_len;
            public uint card_id;
            public byte DepartmentId;
            public byte GroupId;
            public byte Mode;
            public uint Fp_Status;
            public byte Special;
            public byte Rserved1;
            public byte Rserved2;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_EMPLOYEE_INFO_STRU_EXT_INF_FOR_W2
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] EmployeeId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] EmployeeName;
            public int password;
            public byte password_len;
            public uint card_id;
            public byte DepartmentId;
            public byte GroupId;
            public byte Mode;
            public uint Fp_Status;
            public byte Special;
            public byte Rserved1;
            public byte Rserved2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] start_date;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] end_date;
        }

        /// <summary>A person with a 28-byte id (UTF-16, most significant byte first).</summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_RET_DLEMPLOYEE_INFO_STRU_EXT_INF_FOR_VER_4
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public byte[] EmployeeId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] EmployeeName;
            public int password;
            public byte password_len;
            public uint card_id;
            public byte DepartmentId;
            public byte GroupId;
            public byte Mode;
            public uint Fp_Status;
            public byte Special;
            public byte Rserved1;
            public byte Rserved2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] start_date;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] end_date;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_DEL_PERSON_INFO_STRU
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] EmployeeId;
            /// <summary>0xFF removes the person with all its data; another value removes that finger's template.</summary>
            public byte operation;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CCHEX_DEL_EMPLOYEE_INFO_STRU_EXT_INF_ID_VER_4_NEWID
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
            public byte[] EmployeeId;
            public byte operation;
        }

        private class Person
        {
            public CCHEX_RET_PERSON_INFO_STRU Info;
            public Dictionary<byte, byte[]> Templates = new Dictionary<byte, byte[]>();
        }

        private class Device
        {
            public int MachineId;
            public List<string> Order = new List<string>();
            public Dictionary<string, Person> Persons = new Dictionary<string, Person>();
        }

        private class Reply
        {
            public int DevIdx;
            public int Type;
            public byte[] Data;
        }

        private class Session
        {
            public Queue<Reply> Replies = new Queue<Reply>();
            public Dictionary<int, Device> Connected = new Dictionary<int, Device>();
            public int LastDevIdx;
            public CCHEX_CONNECTION_AUTHENTICATION_STRU Authentication;
        }

        private static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
        private static readonly Dictionary<IntPtr, Session> sessions = new Dictionary<IntPtr, Session>();
        private static int lastHandle;

        /// <summary>Nothing to prepare: the stand-in needs no native library.</summary>
        public static void CChex_Init()
        {
        }

        /// <summary>Opens a session and returns its handle.</summary>
        public static IntPtr CChex_Start()
        {
            lock (devices)
            {
                IntPtr handle = new IntPtr(++lastHandle);
                sessions.Add(handle, new Session());
                return handle;
            }
        }

        /// <summary>Closes the session with all its connections and unread replies.</summary>
        public static void CChex_Stop(IntPtr CchexHandle)
        {
            lock (devices)
                sessions.Remove(CchexHandle);
        }

        /// <summary>The stand-in has no SDK settings to change.</summary>
        public static int CChex_SetSdkConfig(IntPtr CchexHandle, int SetRecordflag, int SetLogFile, int SetLogPrint)
        {
            lock (devices)
                return sessions.ContainsKey(CchexHandle) ? 1 : -1;
        }

        /// <summary>Keeps the user name and password sent when connecting; the stand-in devices ask for none.</summary>
        public static int CChex_Set_Connect_Authentication(IntPtr CchexHandle, IntPtr authentication)
        {
            lock (devices)
            {
                Session session;
                if (!sessions.TryGetValue(CchexHandle, out session) || authentication == IntPtr.Zero)
                    return -1;
                session.Authentication = (CCHEX_CONNECTION_AUTHENTICATION_STRU)Marshal.PtrToStructure(authentication, typeof(CCHEX_CONNECTION_AUTHENTICATION_STRU));
                return 1;
            }
        }

        /// <summary>
        /// Connects to the device at the address in IpAddr (only this machine's addresses answer): a
        /// login reply with the new device index follows. Returns that index, or -1 (no reply).
        /// </summary>
        public static int CCHex_ClientConnect(IntPtr CchexHandle, byte[] IpAddr, int DevPort)
        {
            string address = Encoding.Default.GetString(IpAddr ?? new byte[0]).Trim('\0', ' ');
            if (!ThisMachine.Owns(address))
                return -1;
            lock (devices)
            {
                Session session;
                if (!sessions.TryGetValue(CchexHandle, out session))
                    return -1;
                Device device;
                if (!devices.TryGetValue(address, out device))
                {
                    device = new Device { MachineId = devices.Count + 1 };
                    devices.Add(address, device);
                }
                int devIdx = ++session.LastDevIdx;
                session.Connected.Add(devIdx, device);
                CCHEX_RET_DEV_LOGIN_STRU login = new CCHEX_RET_DEV_LOGIN_STRU();
                login.DevIdx = devIdx;
                login.MachineId = device.MachineId;
                login.DevTypeFlag = 0;
                login.DevType = new byte[8];
                login.Version = new byte[8];
                login.Addr = Fixed(Encoding.Default.GetBytes(address + ":" + DevPort), 24);
                Queue(session, devIdx, 2, login);
                return devIdx;
            }
        }

        public static int CCHex_ClientDisconnect(IntPtr CchexHandle, int DevIdx)
        {
            lock (devices)
            {
                Session session;
                Device device = Find(CchexHandle, DevIdx, out session);
                if (device == null)
                    return -1;
                session.Connected.Remove(DevIdx);
                Queue(session, DevIdx, 3, new CCHEX_RET_DEV_LOGOUT_STRU { DevIdx = DevIdx, MachineId = device.MachineId });
                return 1;
            }
        }

        /// <summary>
        /// Takes the next reply: its bytes go to Buff, the device index to DevIdx[0] and the reply
        /// type to Type[0]; returns its length. 0: no reply waiting. Negative: Buff (Len bytes) is too
        /// small, and the reply stays for the next call.
        /// </summary>
        public static int CChex_Update(IntPtr CchexHandle, int[] DevIdx, int[] Type, IntPtr Buff, int Len)
        {
            lock (devices)
            {
                Session session;
                if (!sessions.TryGetValue(CchexHandle, out session) || session.Replies.Count == 0)
                    return 0;
                Reply reply = session.Replies.Peek();
                if (reply.Data.Length > Len)
                    return -reply.Data.Length;
                session.Replies.Dequeue();
                Marshal.Copy(reply.Data, 0, Buff, reply.Data.Length);
                DevIdx[0] = reply.DevIdx;
                Type[0] = reply.Type;
                return reply.Data.Length;
            }
        }

        /// <summary>Queues one reply of type 9 (a CCHEX_RET_PERSON_INFO_STRU) per person on the device.</summary>
        public static int CChex_ListPersonInfo(IntPtr CchexHandle, int DevIdx)
        {
            lock (devices)
            {
                Session session;
                Device device = Find(CchexHandle, DevIdx, out session);
                if (device == null)
                    return -1;
                foreach (string code in device.Order)
                    Queue(session, DevIdx, 9, device.Persons[code].Info);
                return 1;
            }
        }

        public static int CChex_ModifyPersonInfo(IntPtr CchexHandle, int DevIdx, ref CCHEX_RET_PERSON_INFO_STRU Personlist, int PersonNum)
        {
            CCHEX_RET_PERSON_INFO_STRU info = Personlist;
            info.EmployeeId = Fixed(info.EmployeeId, 5);
            info.EmployeeName = Fixed(info.EmployeeName, 64);
            return SavePerson(CchexHandle, DevIdx, NumericId(info.EmployeeId), info, 7, info.EmployeeId, 5);
        }

        public static int CChex_ModifyPersonW2Info(IntPtr CchexHandle, int DevIdx, ref CCHEX_EMPLOYEE_INFO_STRU_EXT_INF_FOR_W2 Personlist, int PersonNum)
        {
            CCHEX_EMPLOYEE_INFO_STRU_EXT_INF_FOR_W2 p = Personlist;
            CCHEX_RET_PERSON_INFO_STRU info = new CCHEX_RET_PERSON_INFO_STRU
            {
                EmployeeId = Fixed(p.EmployeeId, 5), EmployeeName = Fixed(p.EmployeeName, 64), password = p.password, password_len = p.password_len,
                card_id = p.card_id, DepartmentId = p.DepartmentId, GroupId = p.GroupId, Mode = p.Mode, Fp_Status = p.Fp_Status,
                Special = p.Special, Rserved1 = p.Rserved1, Rserved2 = p.Rserved2
            };
            return SavePerson(CchexHandle, DevIdx, NumericId(info.EmployeeId), info, 72, info.EmployeeId, 5);
        }

        /// <summary>Stores a person sent with a text id; it is listed with that id as a 5-byte number (0 if not numeric).</summary>
        public static int CChex_ModifyPersonInfo_VER_4_NEWID(IntPtr CchexHandle, int DevIdx, ref CCHEX_RET_DLEMPLOYEE_INFO_STRU_EXT_INF_FOR_VER_4 Personlist, int PersonNum)
        {
            CCHEX_RET_DLEMPLOYEE_INFO_STRU_EXT_INF_FOR_VER_4 p = Personlist;
            byte[] textId = Fixed(p.EmployeeId, 28);
            string code = TextId(textId);
            ulong number;
            ulong.TryParse(code, out number);
            CCHEX_RET_PERSON_INFO_STRU info = new CCHEX_RET_PERSON_INFO_STRU
            {
                EmployeeId = NumberToId(number), EmployeeName = Fixed(p.EmployeeName, 64), password = p.password, password_len = p.password_len,
                card_id = p.card_id, DepartmentId = p.DepartmentId, GroupId = p.GroupId, Mode = p.Mode, Fp_Status = p.Fp_Status,
                Special = p.Special, Rserved1 = p.Rserved1, Rserved2 = p.Rserved2
            };
            return SavePerson(CchexHandle, DevIdx, code, info, 89, textId, 28);
        }

        /// <summary>Stores DataLen bytes of Data as finger FpIndex's template of the person with this 5-byte id; reply type 5.</summary>
        public static int CChex_UploadFingerPrint(IntPtr CchexHandle, int DevIdx, byte[] EmployeeId, byte FpIndex, byte[] Data, int DataLen)
        {
            return SaveFingerprint(CchexHandle, DevIdx, NumericId(Fixed(EmployeeId, 5)), FpIndex, Data, DataLen, null);
        }

        /// <summary>As CChex_UploadFingerPrint for a 28-byte text id; the reply is a CCHEX_RET_DLFINGERPRT_STRU_VER_4_NEWID.</summary>
        public static int CChex_UploadFingerPrint_VER_4_NEWID(IntPtr CchexHandle, int DevIdx, byte[] EmployeeId, byte FpIndex, byte[] Data, int DataLen)
        {
            byte[] textId = Fixed(EmployeeId, 28);
            return SaveFingerprint(CchexHandle, DevIdx, TextId(textId), FpIndex, Data, DataLen, textId);
        }

        public static int CChex_DeletePersonInfo(IntPtr CchexHandle, int DevIdx, ref CCHEX_DEL_PERSON_INFO_STRU Personlist)
        {
            byte[] id = Fixed(Personlist.EmployeeId, 5);
            lock (devices)
            {
                Session session;
                Device device = Find(CchexHandle, DevIdx, out session);
                if (device == null)
                    return -1;
                int result = Delete(device, NumericId(id), Personlist.operation);
                Queue(session, DevIdx, 31, new CCHEX_RET_DEL_EMPLOYEE_INFO_STRU { MachineId = device.MachineId, Result = result, EmployeeId = id, operation = Personlist.operation });
                return 1;
            }
        }

        public static int CChex_DeletePersonInfo_VER_4_NEWID(IntPtr CchexHandle, int DevIdx, ref CCHEX_DEL_EMPLOYEE_INFO_STRU_EXT_INF_ID_VER_4_NEWID Personlist)
        {
            byte[] id = Fixed(Personlist.EmployeeId, 28);
            lock (devices)
            {
                Session session;
                Device device = Find(CchexHandle, DevIdx, out session);
                if (device == null)
                    return -1;
                int result = Delete(device, TextId(id), Personlist.operation);
                Queue(session, DevIdx, 31, new CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID { MachineId = device.MachineId, Result = result, EmployeeId = id, operation = Personlist.operation });
                return 1;
            }
        }

        private static int SavePerson(IntPtr handle, int devIdx, string code, CCHEX_RET_PERSON_INFO_STRU info, int replyType, byte[] replyId, int idLength)
        {
            lock (devices)
            {
                Session session;
                Device device = Find(handle, devIdx, out session);
                if (device == null)
                    return -1;
                Person person;
                if (!device.Persons.TryGetValue(code, out person))
                {
                    person = new Person();
                    device.Persons.Add(code, person);
                    device.Order.Add(code);
                }
                person.Info = info;
                if (idLength == 5)
                    Queue(session, devIdx, replyType, new CCHEX_RET_DEL_EMPLOYEE_INFO_STRU { MachineId = device.MachineId, Result = 0, EmployeeId = replyId });
                else
                    Queue(session, devIdx, replyType, new CCHEX_RET_DEL_EMPLOYEE_INFO_STRU_VER_4_NEWID { MachineId = device.MachineId, Result = 0, EmployeeId = replyId });
                return 1;
            }
        }

        private static int SaveFingerprint(IntPtr handle, int devIdx, string code, byte fpIndex, byte[] data, int dataLen, byte[] textId)
        {
            lock (devices)
            {
                Session session;
                Device device = Find(handle, devIdx, out session);
                if (device == null || data == null || dataLen <= 0 || dataLen > data.Length)
                    return -1;
                Person person;
                int result = 1;
                if (device.Persons.TryGetValue(code, out person))
                {
                    byte[] template = new byte[dataLen];
                    Array.Copy(data, template, dataLen);
                    person.Templates[fpIndex] = template;
                    result = 0;
                }
                if (textId == null)
                    Queue(session, devIdx, 5, new CCHEX_RET_COMMON_STRU { MachineId = device.MachineId, Result = result });
                else
                    Queue(session, devIdx, 5, new CCHEX_RET_DLFINGERPRT_STRU_VER_4_NEWID { MachineId = device.MachineId, Result = result, EmployeeId = textId, FpIndex = fpIndex });
                return 1;
            }
        }

        private static int Delete(Device device, string code, byte operation)
        {
            Person person;
            if (!device.Persons.TryGetValue(code, out person))
                return 1;
            if (operation == 0xFF)
            {
                device.Persons.Remove(code);
                device.Order.Remove(code);
                return 0;
            }
            return person.Templates.Remove(operation) ? 0 : 1;
        }

        private static Device Find(IntPtr handle, int devIdx, out Session session)
        {
            Device device = null;
            if (sessions.TryGetValue(handle, out session))
                session.Connected.TryGetValue(devIdx, out device);
            return device;
        }

        private static void Queue(Session session, int devIdx, int type, object structure)
        {
            int size = Marshal.SizeOf(structure);
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structure, buffer, false);
                byte[] data = new byte[size];
                Marshal.Copy(buffer, data, 0, size);
                session.Replies.Enqueue(new Reply { DevIdx = devIdx, Type = type, Data = data });
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>The 5-byte id (most significant byte first) as a decimal code.</summary>
        private static string NumericId(byte[] id)
        {
            ulong number = 0;
            for (int i = 0; i < 5; i++)
                number = (number << 8) | id[i];
            return number.ToString();
        }

        private static byte[] NumberToId(ulong number)
        {
            byte[] id = new byte[5];
            for (int i = 4; i >= 0; i--, number >>= 8)
                id[i] = (byte)(number & 0xFF);
            return id;
        }

        /// <summary>The 28-byte id (UTF-16, most significant byte first) as text.</summary>
        private static string TextId(byte[] id)
        {
            return Encoding.BigEndianUnicode.GetString(id).Replace("\0", "");
        }

        private static byte[] Fixed(byte[] source, int length)
        {
            byte[] result = new byte[length];
            if (source != null)
                Array.Copy(source, result, Math.Min(length, source.Length));
            return result;
        }
    }
}
