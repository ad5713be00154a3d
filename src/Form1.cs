/*
 * A clock window, topmost by default, that shows a digital clock control beside a date label and
 * is driven from a context menu: colour, 12/24-hour clock, stopwatch, countdown, border, full
 * screen, date display and Windows autostart. On load it counts launches and reads a licence value
 * from the registry, applies settings from the config file through LoadConfig, and restores the
 * saved position. Most mode and display menu items first check gbRegistered and ngUseTime, and
 * they refuse the change once the launch count reaches ten. Menu changes are written back to cf as
 * strings. A timer rebuilds the date text, and LabelDongTaiZiTi refits its font. The countdown
 * starts and pauses with the Space key and ends in OnCountDownDone.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using SriClocks;
using Microsoft.Win32;
using System.Globalization;
using WMPLib;

namespace DigitalClockMini
{
    public class Form1 : Form
    {
        /// <summary>
        /// cf is taken from ConfigFile.Instanse, and its string indexer holds every setting this
        /// form reads and writes. Every read in this class happens after LoadConfig has set
        /// cf.fileName.
        /// </summary>
        private ConfigFile cf = ConfigFile.Instanse;
        /// <summary>
        /// 倒计时是否在运行
        /// </summary>
        private bool gbCountDownRun = false;
		/// <summary>
		/// 是否已经注册
		/// </summary>
		private bool gbRegistered = false;
		/// <summary>
		/// 软件使用次数
		/// </summary>
		private int ngUseTime = 1;

        /// <summary>
        /// gFontStyle is taken from labelRiQi's font, and LabelDongTaiZiTi builds every trial font
        /// with it, so fitting changes only the size.
        /// </summary>
        private FontStyle gFontStyle;
        private float gFontSize;
        /// <summary>
        /// gLabelWidth and gLabelHeight form the box the date text is fitted into. They start at 0,
        /// are set at the end of Form1_Load, and are refreshed by LabelDongTaiZiTi only once gsRiQi
        /// holds text.
        /// </summary>
        private int gLabelWidth;
        private int gLabelHeight;
        /// <summary>
        /// gsRiQi is the last date string built by Timer1_Tick and the text LabelDongTaiZiTi
        /// measures. It stays empty until the first tick.
        /// </summary>
        private string gsRiQi = "";

        public Form1()
        {
            InitializeComponent();
            // KeyPreview sends key events to the form first, so Form1_KeyUp sees Escape and Space
            // even while the clock control has focus.
            this.KeyPreview = true;
        }

        /// <summary>
        /// The steps run in a fixed order: launch count and licence, autostart checkmark, date text
        /// and config, saved position, border, countdown event, and finally the date label's
        /// measured size.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //检测是否已经注册
            RegistryKey subKey;
            RegistryKey regkey = Registry.LocalMachine;
            string usetime;
            string license;
            // The key is opened writable because the launch count is written back to it on every
            // start.
            subKey = regkey.OpenSubKey(@"SOFTWARE\Prirevik\DigitalClock", true);
            // On first launch the key is created with an empty licence and a count of 1, which
            // leaves 10 - 1 = 9 uses of the gated menu items.
            if (subKey == null)
            {
                subKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Prirevik\DigitalClock");
                subKey.SetValue("license", "");
                subKey.SetValue("usetime", "1");
                ngUseTime = 1;
            }
            else
            {
                /*累加软件使用次数*/
                license = subKey.GetValue("license").ToString();
                // The licence counts as registered only when it is longer than 7 characters and
                // contains "OU". The empty value written on first launch leaves gbRegistered
                // false.
                if (license.Length > 7 && license.Contains("OU"))
                    gbRegistered = true;
                usetime = subKey.GetValue("usetime").ToString();
                // The stored count is parsed, incremented and stored again, so each launch adds
                // one: a stored "4" becomes 5 for this session and "5" in the registry.
                ngUseTime = Int32.Parse(usetime);
                ngUseTime++;
                usetime = ngUseTime.ToString();
                subKey.SetValue("usetime",usetime);
            }
            subKey.Close();

            //检测是否开机自启动
            subKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
            // A newly created Run key has no entry yet, so AutoStart keeps its designer default of
            // unchecked.
            if (subKey == null)
            {
                subKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            }
            else
            {
                // The entry is looked up under Application.ProductName, the same name
                // AutoStart_Click passes to RunWhenStart, so the checkmark shows whether autostart
                // is currently registered.
                if (subKey.GetValue(Application.ProductName) == null)
                    this.AutoStart.Checked = false;
                else
                    this.AutoStart.Checked = true;
            }
            subKey.Close();

            /*加载配置信息*/
            // The date text is filled before LoadConfig fits the label to it: an empty text never fits.
            this.Timer1_Tick(this, EventArgs.Empty);
            // LoadConfig sets cf.fileName, so it must run before the LocationLeft, LocationTop and
            // FormBorderStyle keys are read below.
            this.LoadConfig();
            
            /*获取配置文件中的窗口位置，如果没有，则取默认值*/
            string leftxml = cf["LocationLeft"];
            string topxml = cf["LocationTop"];

            // With no saved left position, the window goes near the top right of the working area.
            // For a 1920 by 1040 area it lands at (1536, 86); the multiplication happens before
            // the integer division.
            if (string.IsNullOrEmpty(leftxml))
            {
                //取默认值，也就是取右上角的坐标
                Rectangle screenSize = Screen.GetWorkingArea(this);
                this.Location = new Point(screenSize.Width*4/5,screenSize.Height/12);
            }
            else
            {
                // A saved value that is not an integer makes Convert.ToInt32 throw, and an empty
                // top value skips the assignment. In both cases the form keeps its current
                // location.
                try
                {
                    if (!(string.IsNullOrEmpty(leftxml)) && !(string.IsNullOrEmpty(topxml)))
                    {
                        int left = Convert.ToInt32(leftxml);
                        int top = Convert.ToInt32(topxml);
                        this.Location = new Point(left, top);
                    }
                }
                catch (Exception)
                {
                }
            }

            String sBorder = cf["FormBorderStyle"];
            // Only the exact string "None" removes the border. A missing key or "Sizable" keeps
            // the designer's sizable border.
            if (0 == String.Compare(sBorder, "None"))
            {
                MenuNoneBoard.Checked = true;
                this.FormBorderStyle = FormBorderStyle.None;
            }
            // OnCountDownDone is attached here, so the control's CountDownDone event reaches this
            // form only from Load onward.
            digitalClockCtrl1.CountDownDone += new DigitalClockCtrl.CountDown(this.OnCountDownDone);

            // Column 2 is an absolute-width column holding the invisible media player. A width of
            // 1 hides it while PlayMusic can still use the player.
            this.tableLayoutPanel1.ColumnStyles[2].Width = 1;   //隐藏右侧的音乐播放器控件

            // These capture the date label's size and font after the border and column changes
            // above, as the target box for LabelDongTaiZiTi.
            this.gLabelWidth = this.labelRiQi.Width;
            this.gLabelHeight = this.labelRiQi.Height;
            this.gFontSize = this.labelRiQi.Font.Size;
            this.gFontStyle = this.labelRiQi.Font.Style;
        }

        /// <summary>
        /// 加载配置文件信息
        /// </summary>
        protected void LoadConfig()
        {
            // The config file is config.ini in the application base directory. This assignment
            // comes before every cf read in the form.
            cf.fileName = AppDomain.CurrentDomain.BaseDirectory + @"\config.ini";

            // Any colour value other than "Green" or "Blue", including a missing key, falls back
            // to red. The three checkmarks are set so that only one is on.
            String sColor = cf["Color"];
            if (0 == String.Compare(sColor, "Green"))
            {
                digitalClockCtrl1.SetDigitalColor = DigitalColor.Green;
                MenuRed.Checked = false;
                MenuGreen.Checked = true;
                MenuBlue.Checked = false;
            }
            else if (0 == String.Compare(sColor, "Blue"))
            {
                digitalClockCtrl1.SetDigitalColor = DigitalColor.Blue;
                MenuRed.Checked = false;
                MenuGreen.Checked = false;
                MenuBlue.Checked = true;
            }
            else
            {
                digitalClockCtrl1.SetDigitalColor = DigitalColor.Red;
                MenuRed.Checked = true;
                MenuGreen.Checked = false;
                MenuBlue.Checked = false;
            }

            string sFormat = cf["ClockFormat"];
            // Only "12" selects the 12-hour display. Anything else, including a missing key, gives
            // 24-hour, overriding the designer's 12-hour checkmark.
            if ("12" == sFormat)
            {
                digitalClockCtrl1.ClockDisplayFormat = ClockFormat.C12Hours;
                MenuDigitalClock.Checked = true;
                MenuTwelve.Checked = true;
                MenuTwentyFour.Checked = false;
            }
            else
            {
                digitalClockCtrl1.ClockDisplayFormat = ClockFormat.C24Hours;
                MenuDigitalClock.Checked = true;
                MenuTwelve.Checked = false;
                MenuTwentyFour.Checked = true;
            }
            string riqi = cf["RiQi"];
            // "0" hides the date: the timer stops, column 0 shrinks to 1, the text is cleared and
            // the form is halved (380 wide becomes 190). A width of 1 in column 0 is how
            // LabelDongTaiZiTi and MenuRiQi_Click recognise the hidden state.
            if (riqi == "0")
            {
                menuRiQi.Checked = false;

                this.timer1.Stop();
                this.tableLayoutPanel1.ColumnStyles[0].Width = 1;
                this.labelRiQi.Text = "";
                this.Width = (this.Width / 2);

            }
            else
            {
                menuRiQi.Checked = true;
                this.timer1.Start();
                // Any other value, including a missing key, shows the date. Column 0 takes column
                // 1's percentage so the date and the clock share the width, and the font is
                // refitted.
                this.tableLayoutPanel1.ColumnStyles[0].Width = this.tableLayoutPanel1.ColumnStyles[1].Width;
                this.LabelDongTaiZiTi();
            }
        }

        private void 置顶TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped the checkmark before Click runs, so Checked is the
            // state being asked for.
            if (this.menuTopMost.Checked == true)
            {
                this.TopMost = true;
            }
            else
            {
                this.TopMost = false;
            }
        }

        private void MenuNoneBoard_Click(object sender, EventArgs e)
        {
            if (this.MenuNoneBoard.Checked == true)
            {
                // This trial gate is repeated in every gated item: remaining uses are 10 -
                // ngUseTime, floored at 0. A count of 7 shows 3, and a count of 12 shows 0. The
                // message appears either way; at 0 the checkmark is undone and nothing else
                // changes.
                if (false == gbRegistered)
                {
                    int nDays = 0;
                    if (ngUseTime < 10)
                        nDays = 10 - ngUseTime;
                    MessageBox.Show("该软件还没有注册！您还可以使用" + nDays.ToString() +"次！",
                                    "消息提示", 
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    if (nDays == 0)
                    {
                        this.MenuNoneBoard.Checked = false;
                        return;
                    }
                }
               // The border choice is saved only when it is applied.
               this.FormBorderStyle = FormBorderStyle.None;
               cf["FormBorderStyle"] = @"None";
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                cf["FormBorderStyle"] = @"Sizable";
            }
        }
        private void 主界面RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String workdir = Application.StartupPath;
            // The program is started from the startup folder with a single argument string, and
            // that folder is also its working directory.
            String sFileName = workdir + @"\\" + "DigitalClock.exe";
            ProcessStartInfo processInfo = new ProcessStartInfo();
            processInfo.FileName = sFileName;
            processInfo.Arguments = "数字时钟:" + "DigitalClock";
            processInfo.WorkingDirectory = workdir;
            try
            {
                System.Diagnostics.Process.Start(processInfo);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Without DigitalClock.exe the clock stays open and says why.
                MessageBox.Show(ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The form is disposed once DigitalClock.exe has started.
            this.Dispose();
        }
        private void 全屏PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.MenuFullScreen.Checked == true)
            {
                 // Entering full screen is gated like the border item. Leaving it restores the
                 // normal, sizable window at the same default position Form1_Load computes.
                 if (false == gbRegistered)
				{
					int nDays = 0;
					if (ngUseTime < 10)
						nDays = 10 - ngUseTime;
					MessageBox.Show("该软件还没有注册！您还可以使用" + nDays.ToString() +"次！",
									"消息提示", 
									MessageBoxButtons.OK,
									MessageBoxIcon.Asterisk);
					if (nDays == 0)
					{
						this.MenuFullScreen.Checked = false;
						return;
					}
				}

				// KeyPreview is set again so that Escape reaches Form1_KeyUp, which is how full
				// screen is left.
				this.KeyPreview = true;
				this.SetVisibleCore(false); //首先隐藏当前窗体，必须，否则属性设置会失效
				FormBorderStyle = FormBorderStyle.None;
				WindowState = FormWindowState.Maximized; 
				this.SetVisibleCore(true);  //重新显示当前窗体 
			}
            else
			{
                WindowState = FormWindowState.Normal;
				FormBorderStyle = FormBorderStyle.Sizable;
				Rectangle screenSize = Screen.GetWorkingArea(this);
				this.Location = new Point(screenSize.Width * 4 / 5,screenSize.Height/12);
			}

			// Both branches change the window size, so the date font is refitted for the new date
			// column.
			LabelDongTaiZiTi();
        }

        private void 关于AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About and Register dialogs are shown modeless and owned by this form, so they
            // stay in front of it.
            About dlg = new About();
            dlg.Owner = this;
            dlg.Show();
        }

        private void 注册RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Register dlg = new Register();
            dlg.Owner = this;
            dlg.Show();
        }
        private void 关闭CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The position is saved before the form is disposed, and Form1_Load reads it back on
            // the next start.
            cf["LocationLeft"] = this.Left.ToString();
            cf["LocationTop"] = this.Top.ToString();

            this.Dispose();
        }

        /// <summary>
        /// bIsMouseDown is set only by a left press on the clock control. A left release on either
        /// the control or the form clears it.
        /// </summary>
        private bool bIsMouseDown;
        /// <summary>
        /// pointMouseOffset is the press point in the clock control's own coordinates.
        /// </summary>
        private Point pointMouseOffset; // 鼠标偏移

        private void DigitalClockCtrl1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.pointMouseOffset.X = e.X;
                this.pointMouseOffset.Y = e.Y;
                this.bIsMouseDown = true;
            }
        }

        private void DigitalClockCtrl1_MouseMove(object sender, MouseEventArgs e)
        {
            if(bIsMouseDown == true)
            {
                // The control moves with the form, so e.X minus the press point is the mouse
                // travel since the press. Pressing at (50, 20) and moving to (60, 25) shifts the
                // form by (10, 5).
                int iX = this.Left + e.X - pointMouseOffset.X;
                int iY = this.Top + e.Y - pointMouseOffset.Y;
                this.Location = new Point(iX, iY);
            }
        }
        private void DigitalClockCtrl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                bIsMouseDown = false;
                this.pointMouseOffset.X = 0;
                this.pointMouseOffset.Y = 0;
            }
        }

        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
        }
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
        }
        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            // A release over the form itself also ends a drag.
            if (e.Button == MouseButtons.Left)
            {
                bIsMouseDown = false;
            }
        }
        private void MenuRed_Click(object sender, EventArgs e)
        {
            digitalClockCtrl1.SetDigitalColor = DigitalColor.Red;
            // The stored values "Red", "Green" and "Blue" are the strings LoadConfig compares
            // against on the next start.
            cf["Color"] = "Red";
            MenuRed.Checked = true;
            MenuGreen.Checked = false;
            MenuBlue.Checked = false;
        }
        private void MenuGreen_Click(object sender, EventArgs e)
        {
            digitalClockCtrl1.SetDigitalColor = DigitalColor.Green;
            cf["Color"] = "Green";
            MenuRed.Checked = false;
            MenuGreen.Checked = true;
            MenuBlue.Checked = false;
        }
        private void MenuBlue_Click(object sender, EventArgs e)
        {
            digitalClockCtrl1.SetDigitalColor = DigitalColor.Blue;
            cf["Color"] = "Blue";
            MenuRed.Checked = false;
            MenuGreen.Checked = false;
            MenuBlue.Checked = true;
        }
        private void 时钟模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void MenuTwelve_Click(object sender, EventArgs e)
        {
            // This is gated like the other mode items. Choosing a format also returns the control
            // from stopwatch or countdown to clock mode, which is why every mode checkmark is
            // reset.
            if (false == gbRegistered)
                {
                    int nDays = 0;
                    if (ngUseTime < 10)
                        nDays = 10 - ngUseTime;
                    MessageBox.Show("该软件还没有注册！您还可以使用" + nDays.ToString() +"次！",
                                    "消息提示", 
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    if (nDays == 0)
                    {
                        this.MenuTwelve.Checked = false;
                        return;
                    }
                }

            MenuDigitalClock.Checked = true;
            MenuTwelve.Checked = true;
            MenuTwentyFour.Checked = false;
            MenuStopWatch.Checked = false;
            MenuCountDown.Checked = false;

            digitalClockCtrl1.SetClockType = ClockType.DigitalClock;
            digitalClockCtrl1.ClockDisplayFormat = ClockFormat.C12Hours;
            // The saved "12" is the value LoadConfig tests on the next start.
            cf["ClockFormat"] = "12";

            digitalClockCtrl1.ShowTimerStart(true);
        }

        private void MenuTwentyFour_Click(object sender, EventArgs e)
        {
            if (false == gbRegistered)
            {
                int nDays = 0;
                if (ngUseTime < 10)
                    nDays = 10 - ngUseTime;
                MessageBox.Show("该软件还没有注册！您还可以使用" + nDays.ToString() +"次！",
                                "消息提示", 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                if (nDays == 0)
                {
                    this.MenuTwentyFour.Checked = false;
                    return;
                }
            }
            MenuDigitalClock.Checked = true;
            MenuTwentyFour.Checked = true;
            MenuTwelve.Checked = false;
            MenuStopWatch.Checked = false;
            MenuCountDown.Checked = false;

            digitalClockCtrl1.SetClockType = ClockType.DigitalClock;
            digitalClockCtrl1.ClockDisplayFormat = ClockFormat.C24Hours;
            // Any value other than "12" loads as 24-hour, so the saved "24" only needs to differ
            // from "12".
            cf["ClockFormat"] = "24";
            digitalClockCtrl1.ShowTimerStart(true);
        }
        private void 秒表模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The stopwatch mode is not written to cf. A restart therefore comes up in the clock
            // mode set by the designer and LoadConfig.
            if (false == gbRegistered)
                {
                    int nDays = 0;
                    if (ngUseTime < 10)
                        nDays = 10 - ngUseTime;
                    MessageBox.Show("该软件还没有注册！您还可以使用" + nDays.ToString() +"次！",
                                    "消息提示", 
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    if (nDays == 0)
                    {
                        this.MenuStopWatch.Checked = false;
                        return;
                    }
                }

            MenuStopWatch.Checked = true;
            MenuDigitalClock.Checked = false;
            MenuTwentyFour.Checked = false;
            MenuTwelve.Checked = false;
            MenuCountDown.Checked = false;

            digitalClockCtrl1.SetClockType = ClockType.StopWatch;
            digitalClockCtrl1.ShowTimerStart(true);
        }

        private void MenuCountDown_Click(object sender, EventArgs e)
        {
            if (false == gbRegistered)
			{
                int nDays = 0;
                if (ngUseTime < 10)
                    nDays = 10 - ngUseTime;
                MessageBox.Show("该软件还没有注册！您还可以使用" + nDays.ToString() + "次！",
                                "消息提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                if (nDays == 0)
                    {
                        MenuCountDown.Checked = false;
                        return;
                    }
			}

            MenuCountDown.Checked = true;
            MenuDigitalClock.Checked = false;
            MenuTwelve.Checked = false;
            MenuTwentyFour.Checked = false;
            MenuStopWatch.Checked = false;

            // Any running countdown is stopped and gbCountDownRun is reset, so the next Space
            // press starts the countdown rather than pausing it.
            gbCountDownRun = false;

            //设置时钟显示位倒计时的时间
            digitalClockCtrl1.CountDownRun(false);
            digitalClockCtrl1.ShowTimerStart(false);
            // Form2 is shown modally to choose the duration. Its nMilliSecs is read before the
            // dialog is disposed.
            Form2 newForm = new Form2();
            newForm.ShowDialog();
            int nMilliSecs = newForm.nMilliSecs;
            newForm.Dispose();

            // The border is removed and the checkmark synced, but this border change is not
            // written to cf.
            FormBorderStyle = FormBorderStyle.None;
            this.MenuNoneBoard.Checked = true;
            // The countdown is only loaded here. It starts on the first Space press handled in
            // Form1_KeyUp.
            digitalClockCtrl1.SetClockType = ClockType.CountDown;
            digitalClockCtrl1.CountDownTime = nMilliSecs;

            MessageBox.Show("请点击【空格键】进行开始和暂停！",
                            "信息提示", 
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Every resize refits the date font, including maximizing and the width changes made
            // by the date toggle.
            LabelDongTaiZiTi();
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            /*按下ESC键，退出全屏*/
            if (e.KeyCode == Keys.Escape)
            {
                // Escape always restores the windowed layout, whether or not full screen was on.
                // The width becomes a quarter of the working area, e.g. 480 for a width of 1920.
                this.MenuFullScreen.Checked = false;
                WindowState = FormWindowState.Normal;
                FormBorderStyle = FormBorderStyle.Sizable;
                Rectangle screenSize = Screen.GetWorkingArea(this);
                this.Location = new Point(screenSize.Width * 4 / 5, screenSize.Height / 12);
                this.Width = screenSize.Width / 4;
                LabelDongTaiZiTi();
            }
            else if (e.KeyCode == Keys.Space)
            {
                // Space acts only in countdown mode. gbCountDownRun is the only record of whether
                // the countdown is running, and each press flips it and the control together.
                if (digitalClockCtrl1.SetClockType == ClockType.CountDown)
                {
                    if (gbCountDownRun == true)
                    {
                        gbCountDownRun = false;

                        this.digitalClockCtrl1.CountDownRun(false);
                        digitalClockCtrl1.ShowTimerStart(false);
                    }
                    else
                    {
                        gbCountDownRun = true;
                        digitalClockCtrl1.CountDownRun(true);
                        digitalClockCtrl1.ShowTimerStart(true);
                    }
                }
            }
        }
        //倒计时结束
        private void OnCountDownDone()
        {
            // The countdown is reset to stopped, the same as a pause, so a later Space press
            // starts it again.
            gbCountDownRun = false;
            digitalClockCtrl1.CountDownRun(false);
            digitalClockCtrl1.ShowTimerStart(false);

            // Sound plays only when the Play key is exactly "1", using the file list stored under
            // the Music key. Playback starts before the modal message box, so it sounds while the
            // box is open.
            if ("1" == cf["Play"])
            {
                //播放声音
                PlayMusic(cf["Music"]);
            }

            MessageBox.Show("倒计时结束！",
                            "信息提示", 
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
        }

        protected void PlayMusic(string sMusic)
        {
            // Stopping first ends any earlier playback, even when the new value is empty and the
            // method returns at once.
            this.axWindowsMediaPlayer1.Ctlcontrols.stop();
            if (string.IsNullOrEmpty(sMusic) == true)
                return;
            try
            {
                // Several files joined by "@@" go into a new playlist. RemoveEmptyEntries drops
                // blank pieces, so "a.mp3@@@@b.wav" gives two items.
                if (sMusic.Contains("@@") == true) //多文件播放
                {
                    string[] sMusics = sMusic.Trim().Split(new string[] { "@@" }, StringSplitOptions.RemoveEmptyEntries);

                    this.axWindowsMediaPlayer1.currentPlaylist = this.axWindowsMediaPlayer1.newPlaylist("prirevik", "");
                    foreach (string sName in sMusics)
                    {                                
                        this.axWindowsMediaPlayer1.currentPlaylist.appendItem(
                                            this.axWindowsMediaPlayer1.newMedia(sName));
                    }
                    this.axWindowsMediaPlayer1.Ctlcontrols.play();
                }
                else
                {
                    // A single path is played by setting URL.
                    this.axWindowsMediaPlayer1.URL = sMusic;
                    this.axWindowsMediaPlayer1.Ctlcontrols.play();
                }
            }
            catch (Exception)
            {
                // Any exception from the player ends in this message box rather than leaving the
                // method.
                MessageBox.Show("播放出错！请重新选择音乐文件！" + "支持以下音乐文件格式：.mp3 .wav",
                                "消息提示", 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);            
            }     
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void AutoStart_Click(object sender, EventArgs e)
        {
            // The value name is the product name and the data is the executable path, matching the
            // lookup in Form1_Load.
            if (AutoStart.Checked == true)
                RunWhenStart(true, Application.ProductName, Application.ExecutablePath);
            else
                RunWhenStart(false, Application.ProductName, Application.ExecutablePath);
        }

        /// <summary>
        /// Writes or deletes an entry in the machine-wide Run key and returns false when SetValue
        /// or DeleteValue throws. DeleteValue throws when no value has that name, so turning
        /// autostart off twice returns false the second time.
        /// </summary>
        public static bool RunWhenStart(bool started, string exeName, string path)
        {
            RegistryKey limachineRun = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
            // A missing Run key is created first, so the write below always has a key to work on.
            if (limachineRun == null)
            {
                limachineRun = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            }
            if (started == true)
            {
                try
                {
                    limachineRun.SetValue(exeName, path);
                    limachineRun.Close();
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    limachineRun.DeleteValue(exeName);
                    limachineRun.Close();
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

		/// <summary>
		/// 动态调整字体的大小
		/// </summary>
		private void LabelDongTaiZiTi()
		{
			// While the date column is hidden its width is 1, and there is nothing to fit.
			if (tableLayoutPanel1.ColumnStyles[0].Width <=1)
				return;
			gFontSize = labelRiQi.Font.Size;
			gFontStyle = labelRiQi.Font.Style;
			// labelTmp is the hidden, auto-sizing measuring label. Its Width after each font
			// change is the width gsRiQi takes at that size.
			labelTmp.Size = labelRiQi.Size;
			// The fit is against the label's size now: a resize has already laid the label out.
			// Before the first tick there is no date text, which could never fit that size.
			if (gsRiQi != "")
			{
				gLabelWidth = labelRiQi.Width;
				gLabelHeight = labelRiQi.Height;
			}
			FontFamily fontFamily = labelRiQi.Font.FontFamily;
			float nSize = labelRiQi.Font.Size;
			labelTmp.AutoSize = true;
			labelTmp.Text = gsRiQi;
			// Width is checked first. The text shrinks in 0.25 steps until it is no wider than the
			// box: a target of 183 at size 18 tries 17.75, 17.5 and so on. Each step makes a new
			// Font in World units.
			if (labelTmp.Width > gLabelWidth)  //优先考虑宽度
			{
				while (labelTmp.Width > gLabelWidth)
				{
					nSize = nSize - 0.25f;
					labelTmp.Font = new System.Drawing.Font(fontFamily, nSize, gFontStyle, System.Drawing.GraphicsUnit.World);					
				}
			} 
			else if((labelTmp.Height < gLabelHeight))  //先考虑高度
			{
				// Otherwise, if the text is shorter than the box, it grows in 0.25 steps until its
				// width reaches the box width. If neither branch runs, only the final step below
				// applies.
				if (labelTmp.Width < gLabelWidth && labelTmp.Height <= gLabelHeight)
				{
					while (labelTmp.Width < gLabelWidth)
					{
						nSize = nSize + 0.25f;
						labelTmp.Font = new System.Drawing.Font(fontFamily, nSize, gFontStyle, System.Drawing.GraphicsUnit.World);	
					}
				}
			}
            // One last 0.25 step down follows. After growing, it undoes the step that reached or
            // passed the box width; after shrinking, it leaves a small margin. A call where no
            // loop runs still lowers the font by 0.25 from its current size.
            nSize = nSize - 0.25f;
            labelTmp.Font = new System.Drawing.Font(fontFamily, nSize, gFontStyle, System.Drawing.GraphicsUnit.World);	
			// labelRiQi takes the measured font. AutoSize is turned off so the label keeps its
			// docked cell size instead of growing to its text.
			labelRiQi.Font = labelTmp.Font;
			labelRiQi.AutoSize = false;
		}

		private	void MenuRiQi_Click(object sender, EventArgs e)
        {
            if (false == gbRegistered)
            {
                int nDays = 0;
                if (ngUseTime < 10)
                    nDays = 10 - ngUseTime;
                MessageBox.Show("该软件还没有注册！您还可以使用" + nDays.ToString() + "次！",
                                "消息提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                if (nDays == 0)
                {
                    // CheckOnClick has already flipped the checkmark, so flipping it again
                    // restores it on refusal.
                    menuRiQi.Checked = !menuRiQi.Checked;
                    return;
                }
            }

            if (menuRiQi.Checked)
			{
				this.timer1.Start();
                // Column 1's width is read before the form widens and is given to column 0 so both
                // share the width. The fit runs only after that, because LabelDongTaiZiTi returns
                // early while column 0 is 1. Doubling here and halving below reverse each other,
                // e.g. 190 and 380.
                float width = this.tableLayoutPanel1.ColumnStyles[1].Width;
                this.Width = (this.Width * 2);
                this.tableLayoutPanel1.ColumnStyles[0].Width = width;
                LabelDongTaiZiTi();
                cf["RiQi"] = "1";
			}
			else
			{
				this.timer1.Stop();
				this.tableLayoutPanel1.ColumnStyles[0].Width = 1;
				this.labelRiQi.Text = "";
                this.Width = (this.Width / 2);
                cf["RiQi"] = "0";
			}
		}

		//时间显示定时器	
		private void Timer1_Tick(object sender, EventArgs e)
        {
			// This runs every 500 ms and is also called directly from Form1_Load. The weekday is
			// the abbreviated zh-CN day name, and M and d have no leading zeros. The text is only
			// set here; the font is refitted on resize and on the date toggle.
			CultureInfo ChinaDate = new CultureInfo("zh-CN");
			string week = ChinaDate.DateTimeFormat.GetAbbreviatedDayName(System.DateTime.Now.DayOfWeek);
			gsRiQi = System.DateTime.Now.ToString("yyyy年M月d日") + " " + week;
			labelRiQi.Text = gsRiQi;
		}

        /// <summary>
        /// The timer and the context menu are created with this container, so disposing it frees
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both the close item and the main-interface launch end the form by calling Dispose, which
        /// also frees the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a one-row table with columns of 50%, 50% and 2 pixels holds the date
        /// label, the clock and the hidden media player. labelTmp sits outside the table,
        /// invisible, and the timer ticks every 500 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.digitalClockCtrl1 = new SriClocks.DigitalClockCtrl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuTopMost = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuNoneBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRiQi = new System.Windows.Forms.ToolStripMenuItem();
            this.数字颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRed = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuBlue = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDigitalClock = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTwelve = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTwentyFour = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStopWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCountDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.主界面RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.关于AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注册RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelRiQi = new System.Windows.Forms.Label();
            this.labelTmp = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // digitalClockCtrl1
            // 
            this.digitalClockCtrl1.BackColor = System.Drawing.Color.Black;
            this.digitalClockCtrl1.ContextMenuStrip = this.contextMenuStrip1;
            this.digitalClockCtrl1.CountDownTime = 10000;
            this.digitalClockCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.digitalClockCtrl1.Location = new System.Drawing.Point(193, 0);
            this.digitalClockCtrl1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.digitalClockCtrl1.Name = "digitalClockCtrl1";
            this.digitalClockCtrl1.SetClockType = SriClocks.ClockType.DigitalClock;
            this.digitalClockCtrl1.Size = new System.Drawing.Size(181, 59);
            this.digitalClockCtrl1.TabIndex = 0;
            this.digitalClockCtrl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DigitalClockCtrl1_MouseDown);
            this.digitalClockCtrl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DigitalClockCtrl1_MouseMove);
            this.digitalClockCtrl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DigitalClockCtrl1_MouseUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTopMost,
            this.MenuNoneBoard,
            this.MenuFullScreen,
            this.menuRiQi,
            this.数字颜色ToolStripMenuItem,
            this.AutoStart,
            this.toolStripSeparator1,
            this.MenuDigitalClock,
            this.MenuStopWatch,
            this.MenuCountDown,
            this.toolStripSeparator4,
            this.主界面RToolStripMenuItem,
            this.toolStripSeparator3,
            this.关于AToolStripMenuItem,
            this.注册RToolStripMenuItem,
            this.toolStripSeparator2,
            this.关闭CToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(157, 314);
            // 
            // menuTopMost
            // 
            this.menuTopMost.Checked = true;
            this.menuTopMost.CheckOnClick = true;
            this.menuTopMost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuTopMost.Name = "menuTopMost";
            this.menuTopMost.Size = new System.Drawing.Size(156, 22);
            this.menuTopMost.Text = "置顶(&T)";
            this.menuTopMost.Click += new System.EventHandler(this.置顶TToolStripMenuItem_Click);
            // 
            // MenuNoneBoard
            // 
            this.MenuNoneBoard.CheckOnClick = true;
            this.MenuNoneBoard.Name = "MenuNoneBoard";
            this.MenuNoneBoard.Size = new System.Drawing.Size(156, 22);
            this.MenuNoneBoard.Text = "无边框(&N)";
            this.MenuNoneBoard.Click += new System.EventHandler(this.MenuNoneBoard_Click);
            // 
            // MenuFullScreen
            // 
            this.MenuFullScreen.CheckOnClick = true;
            this.MenuFullScreen.Name = "MenuFullScreen";
            this.MenuFullScreen.Size = new System.Drawing.Size(156, 22);
            this.MenuFullScreen.Text = "全屏(&P)";
            this.MenuFullScreen.Click += new System.EventHandler(this.全屏PToolStripMenuItem_Click);
            // 
            // menuRiQi
            // 
            this.menuRiQi.Checked = true;
            this.menuRiQi.CheckOnClick = true;
            this.menuRiQi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuRiQi.Name = "menuRiQi";
            this.menuRiQi.Size = new System.Drawing.Size(156, 22);
            this.menuRiQi.Text = "显示日期(&R)";
            this.menuRiQi.Click += new System.EventHandler(this.MenuRiQi_Click);
            // 
            // 数字颜色ToolStripMenuItem
            // 
            this.数字颜色ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuRed,
            this.MenuGreen,
            this.MenuBlue});
            this.数字颜色ToolStripMenuItem.Name = "数字颜色ToolStripMenuItem";
            this.数字颜色ToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.数字颜色ToolStripMenuItem.Text = "数字颜色";
            // 
            // MenuRed
            // 
            this.MenuRed.Checked = true;
            this.MenuRed.CheckOnClick = true;
            this.MenuRed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuRed.Name = "MenuRed";
            this.MenuRed.Size = new System.Drawing.Size(100, 22);
            this.MenuRed.Text = "红色";
            this.MenuRed.Click += new System.EventHandler(this.MenuRed_Click);
            // 
            // MenuGreen
            // 
            this.MenuGreen.CheckOnClick = true;
            this.MenuGreen.Name = "MenuGreen";
            this.MenuGreen.Size = new System.Drawing.Size(100, 22);
            this.MenuGreen.Text = "绿色";
            this.MenuGreen.Click += new System.EventHandler(this.MenuGreen_Click);
            // 
            // MenuBlue
            // 
            this.MenuBlue.CheckOnClick = true;
            this.MenuBlue.Name = "MenuBlue";
            this.MenuBlue.Size = new System.Drawing.Size(100, 22);
            this.MenuBlue.Text = "蓝色";
            this.MenuBlue.Click += new System.EventHandler(this.MenuBlue_Click);
            // 
            // AutoStart
            // 
            this.AutoStart.CheckOnClick = true;
            this.AutoStart.Name = "AutoStart";
            this.AutoStart.Size = new System.Drawing.Size(156, 22);
            this.AutoStart.Text = "开机自启动(&Q)";
            this.AutoStart.Click += new System.EventHandler(this.AutoStart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // MenuDigitalClock
            // 
            this.MenuDigitalClock.Checked = true;
            this.MenuDigitalClock.CheckOnClick = true;
            this.MenuDigitalClock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuDigitalClock.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuTwelve,
            this.MenuTwentyFour});
            this.MenuDigitalClock.Name = "MenuDigitalClock";
            this.MenuDigitalClock.Size = new System.Drawing.Size(156, 22);
            this.MenuDigitalClock.Text = "时钟模式(&S)";
            this.MenuDigitalClock.Click += new System.EventHandler(this.时钟模式ToolStripMenuItem_Click);
            // 
            // MenuTwelve
            // 
            this.MenuTwelve.Checked = true;
            this.MenuTwelve.CheckOnClick = true;
            this.MenuTwelve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuTwelve.Name = "MenuTwelve";
            this.MenuTwelve.Size = new System.Drawing.Size(126, 22);
            this.MenuTwelve.Text = "12小时制";
            this.MenuTwelve.Click += new System.EventHandler(this.MenuTwelve_Click);
            // 
            // MenuTwentyFour
            // 
            this.MenuTwentyFour.CheckOnClick = true;
            this.MenuTwentyFour.Name = "MenuTwentyFour";
            this.MenuTwentyFour.Size = new System.Drawing.Size(126, 22);
            this.MenuTwentyFour.Text = "24小时制";
            this.MenuTwentyFour.Click += new System.EventHandler(this.MenuTwentyFour_Click);
            // 
            // MenuStopWatch
            // 
            this.MenuStopWatch.Name = "MenuStopWatch";
            this.MenuStopWatch.Size = new System.Drawing.Size(156, 22);
            this.MenuStopWatch.Text = "秒表模式";
            this.MenuStopWatch.Click += new System.EventHandler(this.秒表模式ToolStripMenuItem_Click);
            // 
            // MenuCountDown
            // 
            this.MenuCountDown.CheckOnClick = true;
            this.MenuCountDown.Name = "MenuCountDown";
            this.MenuCountDown.Size = new System.Drawing.Size(156, 22);
            this.MenuCountDown.Text = "倒计时模式(&D)";
            this.MenuCountDown.Click += new System.EventHandler(this.MenuCountDown_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(153, 6);
            // 
            // 主界面RToolStripMenuItem
            // 
            this.主界面RToolStripMenuItem.Name = "主界面RToolStripMenuItem";
            this.主界面RToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.主界面RToolStripMenuItem.Text = "打开主界面(&M)";
            this.主界面RToolStripMenuItem.Click += new System.EventHandler(this.主界面RToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(153, 6);
            // 
            // 关于AToolStripMenuItem
            // 
            this.关于AToolStripMenuItem.Name = "关于AToolStripMenuItem";
            this.关于AToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.关于AToolStripMenuItem.Text = "关于(&A)";
            this.关于AToolStripMenuItem.Click += new System.EventHandler(this.关于AToolStripMenuItem_Click);
            // 
            // 注册RToolStripMenuItem
            // 
            this.注册RToolStripMenuItem.Name = "注册RToolStripMenuItem";
            this.注册RToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.注册RToolStripMenuItem.Text = "注册(&R)";
            this.注册RToolStripMenuItem.Click += new System.EventHandler(this.注册RToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
            // 
            // 关闭CToolStripMenuItem
            // 
            this.关闭CToolStripMenuItem.Name = "关闭CToolStripMenuItem";
            this.关闭CToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.关闭CToolStripMenuItem.Text = "关闭(&C)";
            this.关闭CToolStripMenuItem.Click += new System.EventHandler(this.关闭CToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.MenuText;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.Controls.Add(this.labelRiQi, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.digitalClockCtrl1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.axWindowsMediaPlayer1, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(380, 59);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelRiQi
            // 
            this.labelRiQi.BackColor = System.Drawing.SystemColors.WindowText;
            this.labelRiQi.ContextMenuStrip = this.contextMenuStrip1;
            this.labelRiQi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRiQi.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelRiQi.ForeColor = System.Drawing.Color.Red;
            this.labelRiQi.Location = new System.Drawing.Point(3, 0);
            this.labelRiQi.Name = "labelRiQi";
            this.labelRiQi.Size = new System.Drawing.Size(183, 59);
            this.labelRiQi.TabIndex = 2;
            this.labelRiQi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTmp
            // 
            this.labelTmp.AutoSize = true;
            this.labelTmp.Location = new System.Drawing.Point(212, 0);
            this.labelTmp.Name = "labelTmp";
            this.labelTmp.Size = new System.Drawing.Size(53, 12);
            this.labelTmp.TabIndex = 3;
            this.labelTmp.Text = "labelTmp";
            this.labelTmp.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(381, 2);
            this.axWindowsMediaPlayer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(1, 35);
            this.axWindowsMediaPlayer1.TabIndex = 1;
            this.axWindowsMediaPlayer1.Visible = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 59);
            this.ControlBox = false;
            this.Controls.Add(this.labelTmp);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "数字电子时钟mini版v2.3.1";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SriClocks.DigitalClockCtrl digitalClockCtrl1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuTopMost;
        private System.Windows.Forms.ToolStripMenuItem 主界面RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuNoneBoard;
        private System.Windows.Forms.ToolStripMenuItem MenuFullScreen;
        private System.Windows.Forms.ToolStripMenuItem 关闭CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 注册RToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuDigitalClock;
        private System.Windows.Forms.ToolStripMenuItem MenuCountDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem MenuTwelve;
        private System.Windows.Forms.ToolStripMenuItem MenuTwentyFour;
        /// <summary>
        /// The player control is used only by PlayMusic and is never shown.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.ToolStripMenuItem MenuStopWatch;
        private System.Windows.Forms.ToolStripMenuItem 数字颜色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuRed;
        private System.Windows.Forms.ToolStripMenuItem MenuGreen;
        private System.Windows.Forms.ToolStripMenuItem MenuBlue;
        private System.Windows.Forms.ToolStripMenuItem AutoStart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelRiQi;
        /// <summary>
        /// labelTmp is never shown; LabelDongTaiZiTi uses it only to measure text widths.
        /// </summary>
        private System.Windows.Forms.Label labelTmp;
        private System.Windows.Forms.ToolStripMenuItem menuRiQi;
        private System.Windows.Forms.Timer timer1;
	}
}
