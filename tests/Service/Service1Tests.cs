using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using Tests.Library;
using WindowsService1;
using Xunit;

namespace Tests.Service
{
    [Collection("Database")]
    public class Service1Tests
    {
        private static void Tick(Service1 objService)
        {
            typeof(Service1).GetMethod("timer1_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objService, new object[] { null, null });
        }

        private static int FreePort()
        {
            TcpListener objListener = new TcpListener(IPAddress.Loopback, 0);
            objListener.Start();
            int intPort = ((IPEndPoint)objListener.LocalEndpoint).Port;
            objListener.Stop();
            return intPort;
        }

        [Fact]
        public async Task TickPostsEachUnsentPunchAndMarksItSent()
        {
            LoginTests.NewDatabase();
            SystemUser objSystemUser = null;
            MasterDetail objMasterDetail = null;
            LoginTests.Login("smart", "smart", ref objSystemUser, ref objMasterDetail);
            SettingsDAL objSettings = new SettingsDAL();
            objSettings.ExecuteNonQuery("insert into Categories(CategoryName, CategorySName, IsSyncThirdPartyAPI, RecordStatus) values('General', 'GEN', 1, 1)");
            objSettings.ExecuteNonQuery("insert into Devices(DeviceFName, DeviceSName, DeviceDirection, IpAddress, DeviceType) values('Gate', 'Gate', 'in', '127.0.0.1', 'Attendance')");
            string strDeviceId = objSettings.GetSettingsScaler("Devices", "max(DeviceId)");
            DateTime dtPunch = DateTime.Now.Date.AddHours(9);
            new DeviceDAL().AddDeviceLogs(new Hashtable { { "DownloadDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, { "DeviceId", strDeviceId }, { "UserId", "101" }, { "LogDate", dtPunch.ToString("yyyy-MM-dd HH:mm:ss") }, { "Direction", "in" }, { "AttDirection", "in" } });
            objSettings.ExecuteNonQuery("update Employees set CategoryId=(select max(CategoryId) from Categories)");
            int intPort = FreePort();
            objSettings.ExecuteNonQuery("update MasterSettings set IsSendDataInAPI=1, APIURL='http://127.0.0.1:" + intPort + "/punch/$$EmployeeCode$$', BodyText='{\"code\":\"$$EmployeeCode$$\",\"time\":\"$$LogDate$$\"}'");

            HttpListener objListener = new HttpListener();
            objListener.Prefixes.Add("http://127.0.0.1:" + intPort + "/");
            objListener.Start();
            string strReceived = null;
            Task objServe = Task.Run(() =>
            {
                HttpListenerContext objContext = objListener.GetContext();
                strReceived = objContext.Request.HttpMethod + " " + objContext.Request.Url.AbsolutePath + " " + new StreamReader(objContext.Request.InputStream).ReadToEnd();
                objContext.Response.StatusCode = 200;
                objContext.Response.Close();
            });
            // The designer enables the service's 10 s timer; it is stopped so that no later tick
            // runs beside the next tests.
            Service1 objService = new Service1();
            try
            {
                Tick(objService);
                await Task.WhenAny(objServe, Task.Delay(5000));
            }
            finally
            {
                typeof(Service1).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objService, null);
                objListener.Close();
            }

            string strTable = "DeviceLogs_" + dtPunch.Month + "_" + dtPunch.Year;
            Assert.Equal("POST /punch/101 {\"code\":\"101\",\"time\":\"" + dtPunch.ToString("yyyy-MM-dd HH:mm:ss") + "\"}", strReceived);
            Assert.Equal("1", objSettings.GetSettingsScaler(strTable, "IsSuccessAPI"));
        }
    }
}
