/*
 * Checks the clock window's right-click menu and its mouse and key handling in a real run. This
 * covers topmost, borderless, full screen and Esc, hiding the date, the autostart Run value,
 * saving the place on close, dragging, and opening the main program. Saved settings are read from
 * config.ini or the registry after a run ends, then checked again at the next start. Only the last
 * test runs the program as a separate mono process, driven by xdotool.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DigitalClockMini.Tests
{
    public class MenuTests
    {
        [Fact]
        public void TopMost_FollowsItsCheck()
        {
            Run.Install();
            Run.Start(form =>
            {
                // The window starts topmost, and each click of the item flips it.
                Assert.True(form.TopMost);
                Run.Click(form, "menuTopMost");
                Assert.False(form.TopMost);
                Run.Click(form, "menuTopMost");
                Assert.True(form.TopMost);
            });
        }

        [Fact]
        public void NoBorder_WithinTheTrial_SaysWhatIsLeft_AndIsSavedBothWays()
        {
            Run.Install();
            Run.Start(form =>
            {
                Run.Click(form, "MenuNoneBoard");
                // The only message so far is the unregistered notice saying nine uses are left.
                Assert.Equal(new[] { Run.Trial(9) }, Run.Messages);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal("None", Run.Config("FormBorderStyle"));
                Run.Click(form, "MenuNoneBoard");
                // Unchecking brings back the sizable border, and both states are written to
                // config.ini.
                Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
                Assert.Equal("Sizable", Run.Config("FormBorderStyle"));
            });
        }

        [Fact]
        public void FullScreen_TakesTheBorderAway_AndEscGivesBackTheCornerWindow()
        {
            Run.Install();
            Run.Start(form =>
            {
                // Mono leaves maximizing to a window manager, and loses it around the hide and show
                // that 全屏 does: only the border is seen to change here.
                Run.Click(form, "MenuFullScreen");
                Assert.Equal(new[] { Run.Trial(9) }, Run.Messages);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);

                // Esc from full screen gives a normal, bordered window. It sits four fifths across
                // and a twelfth down the working area, a quarter of its width wide. For a 1920 ×
                // 1040 area that is (1536, 86) and 480 wide.
                Run.Raise(form, "OnKeyUp", new KeyEventArgs(Keys.Escape));
                Rectangle area = Screen.GetWorkingArea(form);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
                Assert.False(Run.Item(form, "MenuFullScreen").Checked);
                Assert.Equal(new Point(area.Width * 4 / 5, area.Height / 12), form.Location);
                Assert.Equal(area.Width / 4, form.Width);
            });
        }

        [Fact]
        public void Date_HidingHalvesTheWidth_ShowingDoublesIt_AndBothAreSaved()
        {
            Run.Install();
            Run.Start(form =>
            {
                Label date = Run.Find<Label>(form, "labelRiQi");
                int width = form.Width;
                Run.Click(form, "menuRiQi");
                // Hiding halves the width by integer division and clears the date. Showing doubles
                // the halved width, so an odd width of 301 comes back as 300.
                Assert.Equal(width / 2, form.Width);
                Assert.Equal("", date.Text);
                Assert.Equal("0", Run.Config("RiQi"));

                Run.Click(form, "menuRiQi");
                Assert.Equal(width / 2 * 2, form.Width);
                Assert.Equal("1", Run.Config("RiQi"));
                // The date comes back on a later update and starts with the year followed by 年.
                Assert.True(Run.Until(() => date.Text.StartsWith(DateTime.Now.ToString("yyyy年"))));
            });
        }

        [Fact]
        public void AutoStart_WritesAndDeletesTheRunValue_AndTheNextStartShowsIt()
        {
            Run.Install();
            Run.Start(form =>
            {
                Assert.False(Run.Item(form, "AutoStart").Checked);
                Run.Click(form, "AutoStart");
            });
            // The Run value holds the program's path under its product name. Unchecking deletes
            // it, and at each next start the item's check matches the value.
            Assert.Equal(Application.ExecutablePath, Registry.LocalMachine.OpenSubKey(Run.RunKey).GetValue(Run.ProductName));
            Run.Start(form =>
            {
                Assert.True(Run.Item(form, "AutoStart").Checked);
                Run.Click(form, "AutoStart");
            });
            Assert.Null(Registry.LocalMachine.OpenSubKey(Run.RunKey).GetValue(Run.ProductName));
            Run.Start(form => Assert.False(Run.Item(form, "AutoStart").Checked));
        }

        [Fact]
        public void Close_SavesThePlace_AndTheNextStartOpensThere()
        {
            Run.Install();
            Run.Start(form =>
            {
                form.Location = new Point(123, 45);
                Run.Click(form, "关闭CToolStripMenuItem");
                Assert.True(form.IsDisposed);
            });
            // After closing, config.ini holds the left and top, and the next start opens there.
            Assert.Equal("123", Run.Config("LocationLeft"));
            Assert.Equal("45", Run.Config("LocationTop"));
            Run.Start(form => Assert.Equal(new Point(123, 45), form.Location));
        }

        [Fact]
        public void Drag_MovesTheWindowByTheMousesMovement()
        {
            Run.Install();
            Run.Start(form =>
            {
                Point start = form.Location;
                Control clock = Run.Clock(form);
                // Pressed at (10, 5) and moved to (30, 8) with the left button, the window moves
                // by (20, 3). A later move with no button leaves it where it is.
                Run.Raise(clock, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
                Run.Raise(clock, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 8, 0));
                Run.Raise(clock, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 8, 0));
                Assert.Equal(new Point(start.X + 20, start.Y + 3), form.Location);
                Run.Raise(clock, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0));
                Assert.Equal(new Point(start.X + 20, start.Y + 3), form.Location);
            });
        }

        [Fact]
        public void OpenMainProgram_StartsDigitalClockExe_AndClosesTheClock()
        {
            // Application.StartupPath is the test host's folder in this process, so the program runs
            // as its own process here, and xdotool picks 打开主界面 from its right-click menu.
            Run.Install();
            string log = Path.Combine(Run.Dir, "DigitalClock.log");
            File.Delete(log);
            // The program runs under mono from Run.Dir, where DigitalClock.exe writes the
            // arguments it gets to DigitalClock.log.
            Process clock = Process.Start(new ProcessStartInfo("mono", "DigitalClockMini.exe") { WorkingDirectory = Run.Dir, UseShellExecute = false });
            // xdotool waits for the visible window named mini and right-clicks at (100, 30) inside
            // it. It then goes up four items and presses Return; timeout stops it after 20 s.
            Process.Start("timeout", "20 xdotool search --sync --onlyvisible --name mini mousemove --window %1 100 30 sleep 1 click 3 sleep 1 key Up Up Up Up Return").WaitForExit();
            Assert.True(clock.WaitForExit(10000));
            // DigitalClock.exe runs on its own time: wait for what it writes.
            Assert.True(Run.Until(() => File.Exists(log)));
            // The main program is started with the argument string 数字时钟:DigitalClock.
            Assert.Equal("DigitalClock started with: 数字时钟:DigitalClock", File.ReadAllText(log));
        }
    }
}
