/*
 * Stores the configuration and status of one device: identifiers, connection details, transfer
 * settings and timestamps such as LastPing. Most members are private fields behind get/set
 * properties that pass values through unchanged, while AdminId and IsFaceDevice are public fields.
 * Most settings, including baud rate, port, timeout and transfer interval, are held as strings, so
 * parsing and range checks fall to whatever code uses them.
 */
namespace pelteLin_Library.ClassObj
{
    /// <summary>
    /// The class has no constructor, so every string member is null and every int is 0 until set.
    /// Code that builds connection details from it must handle the null case.
    /// </summary>
    public class Device
    {
        private int _DeviceId;

        private int _DeviceGroupId;

        private string _DeviceFName;

        private string _DeviceSName;

        private string _DeviceDirection;

        private string _SerialNumber;

        /// <summary>
        /// ConnectionType, IpAddress, BaudRate and ComPort are all strings. The class does not tie
        /// them together, so any combination of them can be set at once.
        /// </summary>
        private string _ConnectionType;

        private string _IpAddress;

        private int _CompanyId;

        /// <summary>
        /// CategoryIds is one string, unlike the int CompanyId and DepartmentId, so any grouping of
        /// several ids inside it is defined by the code that fills and reads it.
        /// </summary>
        private string _CategoryIds;

        private string _BaudRate;

        private string _ComPort;

        /// <summary>
        /// LastLogDownloadDate, LastPing and the stamp fields are strings rather than DateTime, so
        /// comparing them requires parsing, and a null value gives no time to compare.
        /// </summary>
        private string _LastLogDownloadDate;

        private string _CommKey;

        private string _TransactionStamp;

        private string _LastPing;

        private string _DeviceType;

        /// <summary>
        /// OpStamp and operationStamp are separate backing fields; writing one does not change the
        /// other.
        /// </summary>
        private string _OpStamp;

        private string _DownLoadType;

        private string _Timezone;

        private string _DeviceLocation;

        private string _TimeOut;

        private int _IsRealTime;

        private string _TransTimes;

        private string _TransInterval;

        private string _DeviceVendor;

        private string _TransFlag;

        /// <summary>
        /// MasterDeviceId is a plain int defaulting to 0; nothing here checks that it names another
        /// Device.
        /// </summary>
        private int _MasterDeviceId;

        /// <summary>
        /// AdminId and IsFaceDevice are public fields rather than properties, so binding or
        /// reflection code that looks only at properties will not see them.
        /// </summary>
        public int AdminId;

        private string _operationStamp;

        /// <summary>
        /// IsFaceDevice is an int, so it can hold values other than 0 and 1.
        /// </summary>
        public int IsFaceDevice;

        private string _DeviceInfo;

        private string _email;

        private string _MachineId;

        private int _DepartmentId;

        private string _FirmwareVersion;



        /// <summary>
        /// The properties below read and write their backing fields with no validation or side
        /// effects.
        /// </summary>
        public int DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; }
        }
        public int DeviceGroupId
        {
            get { return _DeviceGroupId; }
            set { _DeviceGroupId = value; }
        }

        public int DepartmentId
        {
            get { return _DepartmentId; }
            set { _DepartmentId = value; }
        }

        public int MasterDeviceId
        {
            get { return _MasterDeviceId; }
            set { _MasterDeviceId = value; }
        }

        public int CompanyId
        {
            get { return _CompanyId; }
            set { _CompanyId = value; }
        }

        public string DeviceFName
        {
            get { return _DeviceFName; }
            set { _DeviceFName = value; }
        }

        public string FirmwareVersion
        {
            get { return _FirmwareVersion; }
            set { _FirmwareVersion = value; }
        }

        public string DeviceSName
        {
            get { return _DeviceSName; }
            set { _DeviceSName = value; }
        }
        public string operationStamp
        {
            get { return _operationStamp; }
            set { _operationStamp = value; }
        }
        public string DeviceDirection
        {
            get { return _DeviceDirection; }
            set { _DeviceDirection = value; }
        }
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }
        public string ConnectionType
        {
            get { return _ConnectionType; }
            set { _ConnectionType = value; }
        }
        public string IpAddress
        {
            get { return _IpAddress; }
            set { _IpAddress = value; }
        }
        public string BaudRate
        {
            get { return _BaudRate; }
            set { _BaudRate = value; }
        }
        public string ComPort
        {
            get { return _ComPort; }
            set { _ComPort = value; }
        }
        public string LastLogDownloadDate
        {
            get { return _LastLogDownloadDate; }
            set { _LastLogDownloadDate = value; }
        }
        public string CommKey
        {
            get { return _CommKey; }
            set { _CommKey = value; }
        }
        public string TransactionStamp
        {
            get { return _TransactionStamp; }
            set { _TransactionStamp = value; }
        }
        public string LastPing
        {
            get { return _LastPing; }
            set { _LastPing = value; }
        }
        public string DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }
        public string OpStamp
        {
            get { return _OpStamp; }
            set { _OpStamp = value; }
        }
        public string CategoryIds
        {
            get { return _CategoryIds; }
            set { _CategoryIds = value; }
        }
        public string DownLoadType
        {
            get { return _DownLoadType; }
            set { _DownLoadType = value; }
        }
        public string Timezone
        {
            get { return _Timezone; }
            set { _Timezone = value; }
        }
        public string DeviceLocation
        {
            get { return _DeviceLocation; }
            set { _DeviceLocation = value; }
        }
        public string TimeOut
        {
            get { return _TimeOut; }
            set { _TimeOut = value; }
        }
        public int IsRealTime
        {
            get { return _IsRealTime; }
            set { _IsRealTime = value; }
        }
        public string TransTimes
        {
            get { return _TransTimes; }
            set { _TransTimes = value; }
        }
        public string TransInterval
        {
            get { return _TransInterval; }
            set { _TransInterval = value; }
        }
        public string DeviceVendor
        {
            get { return _DeviceVendor; }
            set { _DeviceVendor = value; }
        }
        public string DeviceInfo
        {
            get { return _DeviceInfo; }
            set { _DeviceInfo = value; }
        }
        public string TransFlag
        {
            get { return _TransFlag; }
            set { _TransFlag = value; }
        }

        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string MachineId
        {
            get { return _MachineId; }
            set { _MachineId = value; }
        }

    }
}
