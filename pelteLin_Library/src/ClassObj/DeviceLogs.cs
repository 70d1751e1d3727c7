/*
 * Holds one device log record. It combines raw values such as UserId, LogDate, Direction and
 * WorkCode with display values such as EmployeeName, Company and Department. All members are
 * private fields behind get/set properties that pass values through unchanged. LogDateTime is the
 * only DateTime and is kept apart from the string LogDate, so code that sets one must set the
 * other itself.
 */
using System;

namespace pelteLin_Library.ClassObj
{
    /// <summary>
    /// The class has no constructor, so strings start null and ints start at 0. LogDateTime starts
    /// at default(DateTime), which is DateTime.MinValue, so an unfilled record sorts no later than
    /// any real log time.
    /// </summary>
    public class DeviceLogs
    {
        private int _DeviceLogId;
        private int _DeviceId;
        private int _IsApproved;
        private string _DownloadDate;
        /// <summary>
        /// UserId and EmployeeCode are separate strings; the class does not map one to the other.
        /// </summary>
        private string _UserId;
        private string _LogDate;
        private DateTime _LogDateTime;
        /// <summary>
        /// Direction and AttDirection are independent strings, so a value written to one is not
        /// reflected in the other.
        /// </summary>
        private string _Direction;
        private string _AttDirection;
        private string _WorkCode;
        private string _LogRecordLocation;
        private string _DeviceSName;
        private string _SerialNumber;
        private string _EmployeeCode;
        private string _Company;
        private string _Department;
        private string _EmployeeName;
        /// <summary>
        /// Setting LogDateTime does not update LogDate, and LogDate is not parsed into LogDateTime,
        /// so the two can disagree.
        /// </summary>
        public DateTime LogDateTime
        {
            get { return _LogDateTime; }
            set { _LogDateTime = value; }
        }
        public string LogRecordLocation
        {
            get { return _LogRecordLocation; }
            set { _LogRecordLocation = value; }
        }
        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                _SerialNumber = value;
            }
        }
        public string DeviceSName
        {
            get
            {
                return _DeviceSName;
            }
            set
            {
                _DeviceSName = value;
            }
        }
        public string EmployeeCode
        {
            get
            {
                return _EmployeeCode;
            }
            set
            {
                _EmployeeCode = value;
            }
        }

        public string Company
        {
            get
            {
                return _Company;
            }
            set
            {
                _Company = value;
            }
        }

        public string Department
        {
            get
            {
                return _Department;
            }
            set
            {
                _Department = value;
            }
        }

        public string EmployeeName
        {
            get
            {
                return _EmployeeName;
            }
            set
            {
                _EmployeeName = value;
            }
        }


        public int DeviceLogId
        {
            get
            {
                return _DeviceLogId;
            }
            set
            {
                _DeviceLogId = value;
            }
        }
        public int IsApproved
        {
            get
            {
                return _IsApproved;
            }
            set
            {
                _IsApproved = value;
            }
        }

        /// <summary>
        /// DeviceId is a plain int. Nothing here checks it against a Device, or against the
        /// SerialNumber and DeviceSName also stored on this record.
        /// </summary>
        public int DeviceId
        {
            get
            {
                return _DeviceId;
            }
            set
            {
                _DeviceId = value;
            }
        }
        /// <summary>
        /// DownloadDate is a string separate from LogDateTime, so download time and log time are
        /// kept as two values.
        /// </summary>
        public string DownloadDate
        {
            get
            {
                return _DownloadDate;
            }
            set
            {
                _DownloadDate = value;
            }
        }
        public string UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                _UserId = value;
            }
        }
        public string LogDate
        {
            get
            {
                return _LogDate;
            }
            set
            {
                _LogDate = value;
            }
        }
        public string Direction
        {
            get
            {
                return _Direction;
            }
            set
            {
                _Direction = value;
            }
        }
        public string AttDirection
        {
            get
            {
                return _AttDirection;
            }
            set
            {
                _AttDirection = value;
            }
        }
        public string WorkCode
        {
            get
            {
                return _WorkCode;
            }
            set
            {
                _WorkCode = value;
            }
        }

    }
}
