// Stand-in for the ActiveX wrapper Axzkemkeeper.AxCZKEM that the WinForms designer puts on a form to
// host the ZKTeco SDK. It is a plain invisible control that hands each call to a zkemkeeper.CZKEM
// stand-in (see CZKEM.cs); no COM or ActiveX is involved. Only the members the suite calls are here.
using System.ComponentModel;
using System.Windows.Forms;
using zkemkeeper;

namespace Axzkemkeeper
{
    public class AxCZKEM : Control, ISupportInitialize
    {
        /// <summary>
        /// The CZKEM exists as soon as this control is built, so calls work before it is sited or
        /// has a handle; a generated AxHost wrapper throws InvalidActiveXStateException until its
        /// ActiveX object has been created.
        /// </summary>
        private readonly CZKEM ocx = new CZKEM();

        /// <summary>The designer's saved control state; kept as given, nothing reads it.</summary>
        public AxHost.State OcxState { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public bool SetCommPassword(int commKey) { return ocx.SetCommPassword(commKey); }
        public bool Connect_Net(string iPAdd, int port) { return ocx.Connect_Net(iPAdd, port); }
        public bool Connect_USB(int machineNumber) { return ocx.Connect_USB(machineNumber); }
        public void Disconnect() { ocx.Disconnect(); }
        public bool IsTFTMachine(int dwMachineNumber) { return ocx.IsTFTMachine(dwMachineNumber); }
        public bool ReadAllUserID(int dwMachineNumber) { return ocx.ReadAllUserID(dwMachineNumber); }
        public bool ReadAllTemplate(int dwMachineNumber) { return ocx.ReadAllTemplate(dwMachineNumber); }

        public bool SSR_GetAllUserInfo(int dwMachineNumber, out string dwEnrollNumber, out string name, out string password, out int privilege, out bool enabled)
        { return ocx.SSR_GetAllUserInfo(dwMachineNumber, out dwEnrollNumber, out name, out password, out privilege, out enabled); }

        public bool GetAllUserInfo(int dwMachineNumber, ref int dwEnrollNumber, ref string name, ref string password, ref int privilege, ref bool enabled)
        { return ocx.GetAllUserInfo(dwMachineNumber, ref dwEnrollNumber, ref name, ref password, ref privilege, ref enabled); }

        public bool GetStrCardNumber(out string aCardNumber) { return ocx.GetStrCardNumber(out aCardNumber); }

        public bool SSR_SetUserInfo(int dwMachineNumber, string dwEnrollNumber, string name, string password, int privilege, bool enabled)
        { return ocx.SSR_SetUserInfo(dwMachineNumber, dwEnrollNumber, name, password, privilege, enabled); }

        public bool SetUserInfo(int dwMachineNumber, int dwEnrollNumber, string name, string password, int privilege, bool enabled)
        { return ocx.SetUserInfo(dwMachineNumber, dwEnrollNumber, name, password, privilege, enabled); }

        public bool SSR_DeleteEnrollData(int dwMachineNumber, string dwEnrollNumber, int dwBackupNumber)
        { return ocx.SSR_DeleteEnrollData(dwMachineNumber, dwEnrollNumber, dwBackupNumber); }

        public bool DeleteEnrollData(int dwMachineNumber, int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        { return ocx.DeleteEnrollData(dwMachineNumber, dwEnrollNumber, dwEMachineNumber, dwBackupNumber); }

        public bool RefreshData(int dwMachineNumber) { return ocx.RefreshData(dwMachineNumber); }
        public bool GetSysOption(int dwMachineNumber, string option, out string value) { return ocx.GetSysOption(dwMachineNumber, option, out value); }
        public bool GetFirmwareVersion(int dwMachineNumber, ref string strVersion) { return ocx.GetFirmwareVersion(dwMachineNumber, ref strVersion); }

        public bool SetUserTmpExStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, int flag, string tmpData)
        { return ocx.SetUserTmpExStr(dwMachineNumber, dwEnrollNumber, dwFingerIndex, flag, tmpData); }

        public bool GetUserTmpExStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out int flag, out string tmpData, out int tmpLength)
        { return ocx.GetUserTmpExStr(dwMachineNumber, dwEnrollNumber, dwFingerIndex, out flag, out tmpData, out tmpLength); }

        public bool SSR_GetUserTmpStr(int dwMachineNumber, string dwEnrollNumber, int dwFingerIndex, out string tmpData, out int tmpLength)
        { return ocx.SSR_GetUserTmpStr(dwMachineNumber, dwEnrollNumber, dwFingerIndex, out tmpData, out tmpLength); }

        public bool GetUserTmpStr(int dwMachineNumber, int dwEnrollNumber, int dwFingerIndex, ref string tmpData, ref int tmpLength)
        { return ocx.GetUserTmpStr(dwMachineNumber, dwEnrollNumber, dwFingerIndex, ref tmpData, ref tmpLength); }
    }
}
