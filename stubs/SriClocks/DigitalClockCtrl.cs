// A working replacement of the SriClocks clock-control library, written from Form1's calls: it shows the
// time, a stopwatch or a countdown, painted in the digit colour and scaled to the control's size.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SriClocks
{
    public enum ClockType { DigitalClock, StopWatch, CountDown }

    public enum ClockFormat { C12Hours, C24Hours }

    public enum DigitalColor { Red, Green, Blue }

    public class DigitalClockCtrl : UserControl
    {
        public delegate void CountDown();

        /// <summary>
        /// Raised once when a running countdown reaches zero; the countdown is stopped by then.
        /// </summary>
        public event CountDown CountDownDone;

        private readonly Timer timer = new Timer();
        private ClockType clockType = ClockType.DigitalClock;
        private DigitalColor digitalColor = DigitalColor.Red;
        private DateTime stopWatchStart = DateTime.Now;
        private int countDownLeft;
        private DateTime countDownEnd;
        private bool countDownRunning = false;

        public DigitalClockCtrl()
        {
            DoubleBuffered = true;
            timer.Interval = 100;
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Start();
            UpdateText();
        }

        public ClockType SetClockType
        {
            get { return clockType; }
            set
            {
                clockType = value;
                stopWatchStart = DateTime.Now;
            }
        }

        public ClockFormat ClockDisplayFormat { get; set; } = ClockFormat.C24Hours;

        public DigitalColor SetDigitalColor
        {
            get { return digitalColor; }
            set
            {
                digitalColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The countdown's length in milliseconds; setting it sets the time left and shows it.
        /// </summary>
        public int CountDownTime
        {
            set
            {
                countDownLeft = value;
                UpdateText();
            }
        }

        public void ShowTimerStart(bool start)
        {
            timer.Enabled = start;
        }

        public void CountDownRun(bool run)
        {
            if (run && !countDownRunning)
                countDownEnd = DateTime.Now.AddMilliseconds(countDownLeft);
            else if (!run && countDownRunning)
                countDownLeft = TimeLeft();
            countDownRunning = run;
        }

        private int TimeLeft()
        {
            if (!countDownRunning)
                return countDownLeft;
            return Math.Max(0, (int)(countDownEnd - DateTime.Now).TotalMilliseconds);
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            UpdateText();
            if (countDownRunning && TimeLeft() == 0)
            {
                CountDownRun(false);
                if (CountDownDone != null)
                    CountDownDone();
            }
        }

        private void UpdateText()
        {
            if (clockType == ClockType.StopWatch)
                Text = (DateTime.Now - stopWatchStart).ToString(@"hh\:mm\:ss");
            else if (clockType == ClockType.CountDown)
                Text = TimeSpan.FromSeconds(Math.Ceiling(TimeLeft() / 1000.0)).ToString(@"hh\:mm\:ss");
            else
                Text = DateTime.Now.ToString(ClockDisplayFormat == ClockFormat.C12Hours ? "hh:mm:ss" : "HH:mm:ss");
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SizeF size = e.Graphics.MeasureString(Text, Font);
            float scale = Math.Min(ClientSize.Width / size.Width, ClientSize.Height / size.Height);
            if (scale <= 0)
                return;
            e.Graphics.TranslateTransform((ClientSize.Width - size.Width * scale) / 2, (ClientSize.Height - size.Height * scale) / 2);
            e.Graphics.ScaleTransform(scale, scale);
            using (Brush brush = new SolidBrush(Color.FromName(digitalColor.ToString())))
            {
                e.Graphics.DrawString(Text, Font, brush, 0, 0);
            }
        }
    }
}
