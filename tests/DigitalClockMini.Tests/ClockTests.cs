/*
 * Drives the clock through its right-click menu in a real run of the program. It checks the
 * colour, the 12/24-hour format, the stopwatch and the countdown, including what is saved to
 * config.ini and read back at the next start. Each test begins with Run.Install for a fresh
 * registry and config.ini. Each Run.Start lasts until its job ends and every window is closed.
 * Run.Until pumps messages while it polls, so timed checks wait up to ten seconds instead of a
 * fixed delay.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SriClocks;
using Xunit;

namespace DigitalClockMini.Tests
{
    public class ClockTests
    {
        [Fact]
        public void Colour_IsShownSaved_AndRestored()
        {
            Run.Install();
            Run.Start(form =>
            {
                Run.Click(form, "MenuGreen");
                Assert.Equal(DigitalColor.Green, Run.Clock(form).SetDigitalColor);
                Assert.True(Run.Item(form, "MenuGreen").Checked);
                Assert.False(Run.Item(form, "MenuRed").Checked);
            });
            // This is read after the first run has ended, so the value comes from the file; the
            // second start then shows it is read back.
            Assert.Equal("Green", Run.Config("Color"));
            Run.Start(form => Assert.Equal(DigitalColor.Green, Run.Clock(form).SetDigitalColor));
        }

        [Fact]
        public void ClockFormat_FollowsTheItem_IsSaved_AndRestored()
        {
            Run.Install();
            Run.Start(form =>
            {
                Run.Click(form, "MenuTwelve");
                // The only message so far is the unregistered notice saying nine uses are left.
                Assert.Equal(new[] { Run.Trial(9) }, Run.Messages);
                // hh gives the 12-hour clock, so 15:04:05 shows as 03:04:05; Until waits for the
                // control's next update.
                Assert.True(Run.Until(() => Run.Clock(form).Text == DateTime.Now.ToString("hh:mm:ss")));
                Assert.Equal("12", Run.Config("ClockFormat"));
                Run.Click(form, "MenuTwentyFour");
                Assert.True(Run.Until(() => Run.Clock(form).Text == DateTime.Now.ToString("HH:mm:ss")));
                Assert.False(Run.Item(form, "MenuTwelve").Checked);
                // Clicked again at the end, so the saved value is 12 when the second start reads
                // it.
                Run.Click(form, "MenuTwelve");
            });
            Run.Start(form =>
            {
                Assert.Equal(ClockFormat.C12Hours, Run.Clock(form).ClockDisplayFormat);
                Assert.True(Run.Item(form, "MenuTwelve").Checked);
            });
        }

        [Fact]
        public void StopWatch_CountsUpFromZero_UntilTheClockModeIsChosenAgain()
        {
            Run.Install();
            Run.Start(form =>
            {
                Run.Click(form, "MenuStopWatch");
                // Choosing the stopwatch restarts it from zero, so 00:00:00 must show before
                // 00:00:01 does.
                Assert.True(Run.Until(() => Run.Clock(form).Text == "00:00:00"));
                Assert.True(Run.Until(() => Run.Clock(form).Text == "00:00:01"));
                Assert.True(Run.Item(form, "MenuStopWatch").Checked);
                Assert.False(Run.Item(form, "MenuDigitalClock").Checked);

                // Picking a clock format leaves stopwatch mode: its check goes and the time of day
                // comes back.
                Run.Click(form, "MenuTwelve");
                Assert.False(Run.Item(form, "MenuStopWatch").Checked);
                Assert.True(Run.Item(form, "MenuTwelve").Checked);
                Assert.True(Run.Until(() => Run.Clock(form).Text == DateTime.Now.ToString("hh:mm:ss")));
            });
        }

        [Fact]
        public void CountDown_SpaceStartsPausesAndGoesOn_ToItsEndMessage()
        {
            Run.Install();
            Run.Start(form =>
            {
                // Form2 is answered by typing 2 in the seconds box and pressing 确定, a countdown of
                // 2000 ms; this first typed change is the one Form2's constructor makes count.
                Run.AnswerForm2 = dialog =>
                {
                    Run.Find<NumericUpDown>(dialog, "numericSecond").Text = "2";
                    Run.Find<Button>(dialog, "buttonOK").PerformClick();
                };
                Run.Click(form, "MenuCountDown");
                // Choosing the countdown adds a prompt to press Space, removes the border and
                // shows the full time left.
                Assert.Equal(new[] { Run.Trial(9), "请点击【空格键】进行开始和暂停！" }, Run.Messages);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.Equal("00:00:02", Run.Clock(form).Text);

                // Space starts the countdown. The shown seconds are rounded up, so 2000 ms left
                // reads 00:00:02 and anything from 1 to 1000 ms reads 00:00:01.
                Run.Raise(form, "OnKeyUp", new KeyEventArgs(Keys.Space));
                Assert.True(Run.Until(() => Run.Clock(form).Text == "00:00:01"));
                // A second Space pauses. After 1.5 s the display still reads 00:00:01, so no time
                // passed while paused.
                Run.Raise(form, "OnKeyUp", new KeyEventArgs(Keys.Space));
                Thread.Sleep(1500);
                Application.DoEvents();
                Assert.Equal("00:00:01", Run.Clock(form).Text);

                // The pause came just after 00:00:01 appeared, so just under a second is left.
                // After 300 ms the end has not come, and later the end message appears with
                // 00:00:00.
                Run.Raise(form, "OnKeyUp", new KeyEventArgs(Keys.Space));
                Thread.Sleep(300);
                Application.DoEvents();
                Assert.DoesNotContain("倒计时结束！", Run.Messages);
                Assert.Equal("00:00:01", Run.Clock(form).Text);
                Assert.True(Run.Until(() => Run.Messages.Contains("倒计时结束！")));
                Assert.Equal("00:00:00", Run.Clock(form).Text);
            });
            // Without Play=1 in config.ini, nothing is played when the countdown ends.
            Assert.DoesNotContain("play", Run.Output);
        }

        [Fact]
        public void CountDownEnd_WithPlay_PlaysEachMusicFileInOrder()
        {
            // These lines go above the shipped ones, so they win over the same keys there; the
            // music files are separated by @@.
            Run.Install("Play=1", "Music=a.mp3@@b.wav");
            Run.Start(form =>
            {
                // Form2 closed without 确定: a countdown of 0, that ends at once.
                Run.Click(form, "MenuCountDown");
                Assert.Equal("00:00:00", Run.Clock(form).Text);
                Run.Raise(form, "OnKeyUp", new KeyEventArgs(Keys.Space));
                Assert.True(Run.Until(() => Run.Messages.Contains("倒计时结束！")));
            });
            // The AxWindowsMediaPlayer class used here writes one play line per playlist item, so
            // this shows both files queued in order.
            Assert.Equal("play: a.mp3" + Environment.NewLine + "play: b.wav" + Environment.NewLine, Run.Output);
        }
    }
}
