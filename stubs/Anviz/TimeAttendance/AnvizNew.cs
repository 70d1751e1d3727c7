// Stand-in for the old Anviz terminal SDK (CKT_* calls, TimeAttendance.AnvizNew). No hardware is
// reached: each address of this machine is one plain in-memory device, empty when first registered in
// this process, holding the persons and fingerprint templates written to it. Only the members the
// suite calls are here. Return values: 1 = done, 0 = failed.
// CKT_ListPersonProgress hands back, as an int, the address of a block of PERSONINFO records that the
// caller copies out with kernel32 RtlMoveMemory; the block is mapped below 2 GB so that the address
// fits an int in a 64-bit process (on Mono, RtlMoveMemory is libc memmove through a dllmap).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TimeAttendance
{
    public class AnvizNew
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PERSONINFO
        {
            public int PersonID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] Name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Password;
            public int CardNo;
            public int Admin;
            public int Group;
            public short KQOption;
            /// <summary>On a listed person, bit n is set when finger n holds a template.</summary>
            public short FPMark;
        }

        // The suite names these three types only in its own RtlMoveMemory/GetLocalTime declarations
        // and an unused field; no call of this SDK takes or returns them.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PERSONINFOEX { }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CLOCKINGRECORD { }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SYSTEMTIME { }

        private class Person
        {
            public PERSONINFO Info;
            public Dictionary<int, byte[]> Templates = new Dictionary<int, byte[]>();
        }

        private class Device
        {
            public List<int> Order = new List<int>();
            public Dictionary<int, Person> Persons = new Dictionary<int, Person>();
        }

        private static readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
        private static readonly Dictionary<int, Device> registered = new Dictionary<int, Device>();
        private static readonly Dictionary<int, List<PERSONINFO>> listings = new Dictionary<int, List<PERSONINFO>>();
        private static readonly Dictionary<int, int> blocks = new Dictionary<int, int>();
        private static int lastListing;

        /// <summary>Registers the device at Ip under number Sno (only this machine's addresses answer).</summary>
        public static int CKT_RegisterNet(int Sno, string Ip)
        {
            if (!ThisMachine.Owns(Ip))
                return 0;
            lock (devices)
            {
                Device device;
                if (!devices.TryGetValue(Ip.Trim(), out device))
                {
                    device = new Device();
                    devices.Add(Ip.Trim(), device);
                }
                registered[Sno] = device;
            }
            return 1;
        }

        /// <summary>Drops every registered device.</summary>
        public static void CKT_Disconnect()
        {
            lock (devices)
                registered.Clear();
        }

        /// <summary>Takes the device's person list; CKT_ListPersonProgress then hands it over.</summary>
        public static int CKT_ListPersonInfoEx(int Sno, ref int pLongRun)
        {
            lock (devices)
            {
                Device device;
                if (!registered.TryGetValue(Sno, out device))
                    return 0;
                List<PERSONINFO> list = new List<PERSONINFO>();
                foreach (int id in device.Order)
                {
                    Person person = device.Persons[id];
                    PERSONINFO info = person.Info;
                    info.FPMark = 0;
                    foreach (int finger in person.Templates.Keys)
                        if (finger >= 0 && finger < 16)
                            info.FPMark |= (short)(1 << finger);
                    list.Add(info);
                }
                pLongRun = ++lastListing;
                listings.Add(pLongRun, list);
            }
            return 1;
        }

        /// <summary>
        /// Hands the whole list over in one batch: RecordCount records at the address in ppPersons
        /// (0 when there are none), to be released with CKT_FreeMemory. Returns 1 (last batch), or
        /// -1 with no records for an unknown listing.
        /// </summary>
        public static int CKT_ListPersonProgress(int pLongRun, ref int pRecCount, ref int pRetCount, ref int ppPersons)
        {
            List<PERSONINFO> list;
            lock (devices)
            {
                if (!listings.TryGetValue(pLongRun, out list))
                {
                    pRecCount = 0; pRetCount = 0; ppPersons = 0;
                    return -1;
                }
                listings.Remove(pLongRun);
            }
            pRecCount = list.Count;
            pRetCount = list.Count;
            ppPersons = 0;
            if (list.Count > 0)
            {
                int size = Marshal.SizeOf(typeof(PERSONINFO));
                IntPtr block = AllocLow(size * list.Count);
                for (int i = 0; i < list.Count; i++)
                    Marshal.StructureToPtr(Sized(list[i]), new IntPtr(block.ToInt64() + i * size), false);
                ppPersons = (int)block.ToInt64();
                lock (devices)
                    blocks.Add(ppPersons, size * list.Count);
            }
            return 1;
        }

        public static void CKT_FreeMemory(int memory)
        {
            int length;
            lock (devices)
            {
                if (!blocks.TryGetValue(memory, out length))
                    return;
                blocks.Remove(memory);
            }
            munmap(new IntPtr(memory), new UIntPtr((uint)length));
        }

        /// <summary>Writes a person (new, or replacing every field of the one with this PersonID).</summary>
        public static int CKT_ModifyPersonInfo(int Sno, ref PERSONINFO person)
        {
            lock (devices)
            {
                Device device;
                if (!registered.TryGetValue(Sno, out device))
                    return 0;
                Person stored;
                if (!device.Persons.TryGetValue(person.PersonID, out stored))
                {
                    stored = new Person();
                    device.Persons.Add(person.PersonID, stored);
                    device.Order.Add(person.PersonID);
                }
                stored.Info = Sized(person);
            }
            return 1;
        }

        /// <summary>Stores Length bytes of pFPData as finger FPID's template of an existing person.</summary>
        public static int CKT_PutFPTemplate(int Sno, int PersonID, int FPID, byte[] pFPData, int Length)
        {
            if (pFPData == null || Length <= 0 || Length > pFPData.Length)
                return 0;
            lock (devices)
            {
                Device device;
                Person person;
                if (!registered.TryGetValue(Sno, out device) || !device.Persons.TryGetValue(PersonID, out person))
                    return 0;
                byte[] template = new byte[Length];
                Array.Copy(pFPData, template, Length);
                person.Templates[FPID] = template;
            }
            return 1;
        }

        /// <summary>backupID 0xff removes the person with all its data; another value removes that finger's template.</summary>
        public static int CKT_DeletePersonInfo(int Sno, int PersonID, int backupID)
        {
            lock (devices)
            {
                Device device;
                Person person;
                if (!registered.TryGetValue(Sno, out device) || !device.Persons.TryGetValue(PersonID, out person))
                    return 0;
                if (backupID == 0xff)
                {
                    device.Persons.Remove(PersonID);
                    device.Order.Remove(PersonID);
                    return 1;
                }
                return person.Templates.Remove(backupID) ? 1 : 0;
            }
        }

        /// <summary>A copy whose byte fields have the device's fixed lengths (zero-padded or cut).</summary>
        private static PERSONINFO Sized(PERSONINFO person)
        {
            person.Name = Fixed(person.Name, 12);
            person.Password = Fixed(person.Password, 8);
            return person;
        }

        private static byte[] Fixed(byte[] source, int length)
        {
            byte[] result = new byte[length];
            if (source != null)
                Array.Copy(source, result, Math.Min(length, source.Length));
            return result;
        }

        private const int PROT_READ_WRITE = 0x3;
        private const int MAP_PRIVATE_ANONYMOUS_32BIT = 0x2 | 0x20 | 0x40;

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        [DllImport("libc", SetLastError = true)]
        private static extern int munmap(IntPtr addr, UIntPtr length);

        private static IntPtr AllocLow(int length)
        {
            IntPtr block = mmap(IntPtr.Zero, new UIntPtr((uint)length), PROT_READ_WRITE, MAP_PRIVATE_ANONYMOUS_32BIT, -1, IntPtr.Zero);
            if (block == new IntPtr(-1) || block.ToInt64() > int.MaxValue)
                throw new OutOfMemoryException("No memory below 2 GB for the person list.");
            return block;
        }
    }
}
