/*
 * Stores whatever registration code the user typed under a key in the local-machine registry, then
 * tells the user it takes effect at the next start.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DigitalClockMini
{
    /// <summary>
    /// 注册：保存用户输入的注册码，下次启动时由 Form1_Load 检测
    /// </summary>
    public class Register : Form
    {
        public Register()
        {
            InitializeComponent();
        }

        private void ButtonRegister_Click(object sender, EventArgs e)
        {
            // CreateSubKey opens the key when it exists and creates it otherwise, so first and
            // later registrations take the same path. An empty box stores an empty string.
            RegistryKey subKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Prirevik\DigitalClock");
            subKey.SetValue("license", this.textCode.Text);
            subKey.Close();
            MessageBox.Show("注册码已保存，下次启动时生效！",
                            "消息提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.labelCode = new System.Windows.Forms.Label();
            this.textCode = new System.Windows.Forms.TextBox();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(12, 16);
            this.labelCode.Name = "labelCode";
            this.labelCode.Text = "注册码：";
            // 
            // textCode
            // 
            this.textCode.Location = new System.Drawing.Point(70, 12);
            this.textCode.Name = "textCode";
            this.textCode.Size = new System.Drawing.Size(168, 21);
            // 
            // buttonRegister
            // 
            this.buttonRegister.Location = new System.Drawing.Point(88, 44);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(75, 23);
            this.buttonRegister.Text = "注册";
            this.buttonRegister.Click += new System.EventHandler(this.ButtonRegister_Click);
            // 
            // Register
            // 
            this.AcceptButton = this.buttonRegister;
            this.ClientSize = new System.Drawing.Size(250, 78);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.textCode);
            this.Controls.Add(this.buttonRegister);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Register";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.TextBox textCode;
        private System.Windows.Forms.Button buttonRegister;
    }
}
