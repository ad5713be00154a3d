/*
 * Asks for a countdown as hours, minutes and seconds. On 确定 it stores the total in milliseconds in
 * nMilliSecs and closes. Closing the dialog any other way leaves nMilliSecs at 0.
 */
using System;
using System.Windows.Forms;

namespace DigitalClockMini
{
    /// <summary>
    /// 倒计时设置：时、分、秒
    /// </summary>
    public class Form2 : Form
    {
        /// <summary>
        /// 倒计时的毫秒数，只有点击【确定】才会设置
        /// </summary>
        public int nMilliSecs = 0;

        public Form2()
        {
            InitializeComponent();
            // Mono's NumericUpDown takes the first change of its text for its own and drops it; one
            // change of value settles that, so that what the user types first counts.
            foreach (NumericUpDown box in new NumericUpDown[] { this.numericHour, this.numericMinute, this.numericSecond })
            {
                // Setting 1 and then 0 ends back on zero, so the boxes still open empty of time.
                box.Value = 1;
                box.Value = 0;
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // For example, 1 h 2 min 3 s gives ((1*60+2)*60+3)*1000 = 3723000. The largest input,
            // 23:59:59, gives 86399000, well inside an int.
            this.nMilliSecs = (((int)this.numericHour.Value * 60 + (int)this.numericMinute.Value) * 60 + (int)this.numericSecond.Value) * 1000;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.numericHour = new System.Windows.Forms.NumericUpDown();
            this.numericMinute = new System.Windows.Forms.NumericUpDown();
            this.numericSecond = new System.Windows.Forms.NumericUpDown();
            this.labelHour = new System.Windows.Forms.Label();
            this.labelMinute = new System.Windows.Forms.Label();
            this.labelSecond = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // numericHour
            // 
            this.numericHour.Location = new System.Drawing.Point(12, 12);
            this.numericHour.Maximum = 23;
            this.numericHour.Name = "numericHour";
            this.numericHour.Size = new System.Drawing.Size(50, 21);
            // 
            // labelHour
            // 
            this.labelHour.AutoSize = true;
            this.labelHour.Location = new System.Drawing.Point(64, 16);
            this.labelHour.Text = "时";
            // 
            // numericMinute
            // 
            this.numericMinute.Location = new System.Drawing.Point(90, 12);
            this.numericMinute.Maximum = 59;
            this.numericMinute.Name = "numericMinute";
            this.numericMinute.Size = new System.Drawing.Size(50, 21);
            // 
            // labelMinute
            // 
            this.labelMinute.AutoSize = true;
            this.labelMinute.Location = new System.Drawing.Point(142, 16);
            this.labelMinute.Text = "分";
            // 
            // numericSecond
            // 
            this.numericSecond.Location = new System.Drawing.Point(168, 12);
            this.numericSecond.Maximum = 59;
            this.numericSecond.Name = "numericSecond";
            this.numericSecond.Size = new System.Drawing.Size(50, 21);
            // 
            // labelSecond
            // 
            this.labelSecond.AutoSize = true;
            this.labelSecond.Location = new System.Drawing.Point(220, 16);
            this.labelSecond.Text = "秒";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(90, 44);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Text = "确定";
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // Form2
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(250, 78);
            this.Controls.Add(this.numericHour);
            this.Controls.Add(this.labelHour);
            this.Controls.Add(this.numericMinute);
            this.Controls.Add(this.labelMinute);
            this.Controls.Add(this.numericSecond);
            this.Controls.Add(this.labelSecond);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "倒计时设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown numericHour;
        private System.Windows.Forms.NumericUpDown numericMinute;
        private System.Windows.Forms.NumericUpDown numericSecond;
        private System.Windows.Forms.Label labelHour;
        private System.Windows.Forms.Label labelMinute;
        private System.Windows.Forms.Label labelSecond;
        private System.Windows.Forms.Button buttonOK;
    }
}
