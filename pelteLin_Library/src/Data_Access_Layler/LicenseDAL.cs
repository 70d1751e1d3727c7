/*
 * Collects the registered devices' serial numbers and per-make counts into a ClientBiometricInfo,
 * together with the value SettingsDAL.GetSettingsScalerStr gives for MasterSettings and WEBURL.
 */
using System.Data;
using pelteLin;
using pelteLin_Library.ClassObj;

namespace pelteLin_Library.Data_Access_Layler
{
    public class LicenseDAL : DatabaseGlobal
    {
        /// <summary>
        /// The registered devices (DeviceId above 5; the first five are built in), counted and
        /// listed by serial number per make, with the server address, for the licence check.
        /// </summary>
        public ClientBiometricInfo GetClientBiometricInfoDetails()
        {
            ClientBiometricInfo objClientBiometricInfo = new ClientBiometricInfo();
            DataTable objDataTable = new DataTable();
            // An empty filter leaves the query as written, and rows are added to the table passed
            // in.
            eTime_FillDataTable("select SerialNumber,DeviceModel from Devices where DeviceId>5", "", objDataTable);
            // The four lists start empty so the appends below build from "".
            objClientBiometricInfo.AllSerialNumber = objClientBiometricInfo.BMXDeviceSerialNumber = objClientBiometricInfo.SSLSerialNumber = objClientBiometricInfo.GKTechSerialNumber = "";
            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                // Each serial is followed by a comma, so every list ends with one, as in "S1,S2,".
                // Every device joins AllSerialNumber, but only the exact, case-sensitive model
                // names BMX, SSL and GKTech are also counted by make.
                string strSerialNumber = objDataRow["SerialNumber"].ToString() + ",";
                objClientBiometricInfo.AllSerialNumber += strSerialNumber;
                switch (objDataRow["DeviceModel"].ToString())
                {
                    case "BMX":
                        objClientBiometricInfo.BMXDeviceCount++;
                        objClientBiometricInfo.BMXDeviceSerialNumber += strSerialNumber;
                        break;
                    case "SSL":
                        objClientBiometricInfo.SSLDevCount++;
                        objClientBiometricInfo.SSLSerialNumber += strSerialNumber;
                        break;
                    case "GKTech":
                        objClientBiometricInfo.GKTechDevCount++;
                        objClientBiometricInfo.GKTechSerialNumber += strSerialNumber;
                        break;
                }
            }
            objClientBiometricInfo.ServerURL = new SettingsDAL().GetSettingsScalerStr("MasterSettings", "WEBURL");
            return objClientBiometricInfo;
        }
    }
}
