using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using pelteLin;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using TorroTec;
using Xunit;

namespace Tests.AttendanceScreens
{
    /// <summary>
    /// What the screens' tests share: a fresh database climbed by the first login, with one
    /// working employee, and a way to drive a screen and the dialogs it opens.
    /// </summary>
    internal static class Screens
    {
        /// <summary>
        /// A fresh database from the base schema, climbed by the login of the admin user "smart",
        /// who becomes the signed-in user; one company, department, category and employee E101.
        /// </summary>
        internal static void NewDatabaseWithEmployee()
        {
            string strFolder = Path.Combine(Path.GetTempPath(), "Screens", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartOffice.sql"), Path.Combine(strFolder, "SmartOffice.sql"));
            pelteLin.DatabaseGlobal.objOleDbConnection = null;
            pelteLin.DatabaseGlobal.DatabaseType = "MS Access";
            pelteLin.DatabaseGlobal.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(strFolder, "SmartOffice.mdb");

            SystemUser objSystemUser = new SystemUser { LoginName = "smart", LoginPassword = CommonFunction.Encrypt("smart") };
            MasterDetail objMasterDetail = new MasterDetail();
            Assert.Equal("", new LoginDAL().UserLogin(ref objSystemUser, ref objMasterDetail, false, false));
            User.objSystemUser = objSystemUser;
            User.objMasterDetail = objMasterDetail;

            Sql("insert into Companies(CompanyFName,CompanySName,RecordStatus) values('Company','C1',1)");
            Sql("insert into Departments(DepartmentFName,DepartmentSName,CompanyId,RecordStatus) values('Department','D1',1,1)");
            Sql("insert into Categories(CategoryName,CategorySName,RecordStatus) values('Category','CAT',1)");
            Sql("insert into Employees(EmployeeCode,StringCode,NumericCode,EmployeeName,EmployeeCodeInDevice,CompanyId,DepartmentId,CategoryId,Gender,DOJ,DOR,Status,ShiftType,RecordStatus) values('E101','E',101,'Asha','101',1,1,1,'Female',#2020-01-01#,#3000-01-01#,'Working','Single Shift in a Day',1)");
        }

        internal static void Sql(string strSql)
        {
            new SettingsDAL().ExecuteNonQuery(strSql);
        }

        internal static System.Data.DataTable Select(string strSql)
        {
            return new DataGridDAL().getDataGridRecordsWithSQL(strSql);
        }

        internal static T Field<T>(object objForm, string Name)
        {
            return (T)objForm.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objForm);
        }

        /// <summary>
        /// Runs the action (which shows a screen or clicks in it) on this thread. Each form that
        /// opens meanwhile is handed to onDialog (message boxes are not) and then closed, so a
        /// modal dialog or message box does not wait for a user; a message box is given answer
        /// first, as its button would. Returns the texts of the dialogs met (title, and the
        /// message of a message box).
        /// </summary>
        internal static List<string> Drive(Action action, Action<Form> onDialog = null, DialogResult answer = DialogResult.None)
        {
            List<string> texts = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> known = new HashSet<Form>(before);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form objForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (known.Contains(objForm) || !objForm.Visible)
                        continue;
                    known.Add(objForm);
                    FieldInfo msg = objForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    texts.Add(objForm.Text + (msg != null ? ": " + msg.GetValue(objForm) : ""));
                    // Handled from the dialog's own message loop, not inside this tick, so that a
                    // dialog the handler opens in turn is met by a later tick.
                    objForm.BeginInvoke(new Action(() =>
                    {
                        if (msg == null && onDialog != null)
                            onDialog(objForm);
                        else if (msg != null)
                            objForm.DialogResult = answer;
                        objForm.Close();
                    }));
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // The screens leave their closed dialogs to the finalizer, where Mono's Form
                // cleanup lays out the (by then disposed) owner and fails; dispose them here.
                foreach (Form objForm in known.Except(before))
                    objForm.Dispose();
            }
            return texts;
        }

        internal static T Control<T>(Form objForm, string Name) where T : Control
        {
            return (T)objForm.Controls.Find(Name, true).Single();
        }
    }
}
