using System;
using System.IO;
using System.Windows.Forms;
using pelteLin_Library.Data_Access_Layler;

namespace pelteLin
{
    /// <summary>
    /// Plain form: opened by frmLogin's database settings link; no file of the repo holds this screen.
    /// It edits DatabaseSettings.txt beside the program, one setting a line.
    /// </summary>
    public class frm_DatabaseSettings : Form
    {
        private string strSettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DatabaseSettings.txt");
        private TextBox txt_Settings = new TextBox();
        private Button btn_Save = new Button();

        public frm_DatabaseSettings()
        {
            this.Text = "Database Settings";
            txt_Settings.Multiline = true;
            txt_Settings.Dock = DockStyle.Fill;
            txt_Settings.Lines = File.ReadAllLines(strSettingsFile);
            btn_Save.Text = "Save";
            btn_Save.Dock = DockStyle.Bottom;
            btn_Save.Click += new EventHandler(btn_Save_Click);
            this.Controls.Add(txt_Settings);
            this.Controls.Add(btn_Save);
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Mono's Lines drops a trailing blank line; the program reads ten lines.
            string[] strSettings = txt_Settings.Lines;
            Array.Resize(ref strSettings, Math.Max(strSettings.Length, 10));
            File.WriteAllLines(strSettingsFile, strSettings);
            new DatabaseSettingsDAL().SaveDatabaseSettings();
            Close();
        }
    }
}
