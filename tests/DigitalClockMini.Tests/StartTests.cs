/*
 * Drives the clock form through its normal start path and checks what each launch shows and
 * stores. Each test calls Run.Install, sometimes with key=value settings, before Run.Start, which
 * hands the live form to a callback. Assertions placed after Start read back what that launch left
 * in the trial or config store. Menu items are clicked by name, dialogs are reached through
 * form.OwnedForms, and shown messages are collected in Run.Messages.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SriClocks;
using Xunit;

namespace DigitalClockMini.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsTheClockWithTodaysDate_AndCountsEachLaunch()
        {
            // Install with no settings is the baseline for the launch counter: the first Start
            // below leaves usetime at 1.
            Run.Install();
            Run.Start(form =>
            {
                Assert.True(form.Visible);
                // Expected date text is year, month and day from this pattern without zero
                // padding, then a space and the zh-CN abbreviated name of today's weekday.
                string today = DateTime.Now.ToString("yyyy年M月d日") + " " + new CultureInfo("zh-CN").DateTimeFormat.GetAbbreviatedDayName(DateTime.Now.DayOfWeek);
                Assert.Equal(today, Run.Find<Label>(form, "labelRiQi").Text);
                Rectangle area = Screen.GetWorkingArea(form);
                // Position is integer-scaled from the working area: for a 1920x1040 area it is
                // (1536, 86), since 1040/12 truncates.
                Assert.Equal(new Point(area.Width * 4 / 5, area.Height / 12), form.Location);
                string shown = Run.Clock(form).Text;
                // The clock text captured above must change within Until, so a display that never
                // updates fails this assertion.
                Assert.True(Run.Until(() => Run.Clock(form).Text != shown), "the clock ticks");
            });
            // Each Start adds one to usetime, checked across two launches.
            Assert.Equal("1", Run.TrialValue("usetime"));
            Run.Start(form => { });
            Assert.Equal("2", Run.TrialValue("usetime"));
        }

        [Fact]
        public void Start_RestoresTheSavedSettings_AndFallsBackToRedOnAnUnknownColour()
        {
            // Every restorable setting is given a non-default value so that each control state
            // below can only come from the stored settings.
            Run.Install("Color=Blue", "ClockFormat=12", "RiQi=0", "FormBorderStyle=None", "LocationLeft=100", "LocationTop=50");
            Run.Start(form =>
            {
                Assert.Equal(DigitalColor.Blue, Run.Clock(form).SetDigitalColor);
                Assert.True(Run.Item(form, "MenuBlue").Checked);
                Assert.False(Run.Item(form, "MenuRed").Checked);
                Assert.Equal(ClockFormat.C12Hours, Run.Clock(form).ClockDisplayFormat);
                Assert.True(Run.Item(form, "MenuTwelve").Checked);
                Assert.False(Run.Item(form, "MenuTwentyFour").Checked);
                Assert.False(Run.Item(form, "menuRiQi").Checked);
                Assert.Equal("", Run.Find<Label>(form, "labelRiQi").Text);
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.True(Run.Item(form, "MenuNoneBoard").Checked);
                Assert.Equal(new Point(100, 50), form.Location);
            });
            // An unrecognised colour name must fall back to red, with MenuRed checked.
            Run.Install("Color=Purple");
            Run.Start(form =>
            {
                Assert.Equal(DigitalColor.Red, Run.Clock(form).SetDigitalColor);
                Assert.True(Run.Item(form, "MenuRed").Checked);
            });
        }

        [Fact]
        public void Trial_FromTheTenthLaunch_RefusesTheFeature_AndFlipsItsCheckBack()
        {
            Run.Install();
            // Nine recorded launches make the Start below the tenth, the first one where the trial
            // refuses features.
            Run.Launched(9);
            Run.Start(form =>
            {
                Run.Click(form, "MenuNoneBoard");
                // The refused click raises exactly one message, equal to Run.Trial(0), and both
                // the item's check and the border are put back.
                Assert.Equal(new[] { Run.Trial(0) }, Run.Messages);
                Assert.False(Run.Item(form, "MenuNoneBoard").Checked);
                Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);

                int width = form.Width;
                // menuRiQi is not refused: turning it on shows the date again without changing the
                // form's width.
                Run.Click(form, "menuRiQi");
                Assert.True(Run.Item(form, "menuRiQi").Checked);
                Assert.Equal(width, form.Width);
                Assert.NotEqual("", Run.Find<Label>(form, "labelRiQi").Text);
            });
            // After the form is gone, the config keeps the refused border as Sizable and the date
            // flag as 1.
            Assert.Equal("Sizable", Run.Config("FormBorderStyle"));
            Assert.Equal("1", Run.Config("RiQi"));
        }

        [Fact]
        public void Register_StoresTheTypedCode_AndTheNextStartJudgesIt()
        {
            Run.Install();
            Run.Start(form =>
            {
                Run.Click(form, "注册RToolStripMenuItem");
                // The register dialog is taken as the form's first owned form.
                Register dialog = (Register)form.OwnedForms[0];
                Run.Find<TextBox>(dialog, "textCode").Text = "12345678";
                Run.Find<Button>(dialog, "buttonRegister").PerformClick();
                Assert.Equal(new[] { "注册码已保存，下次启动时生效！" }, Run.Messages);
                Assert.True(dialog.IsDisposed);
            });
            // The code is stored exactly as typed and is only judged at the next Start, where the
            // trial message becomes Run.Trial(8).
            Assert.Equal("12345678", Run.TrialValue("license"));
            Run.Start(form =>
            {
                Run.Click(form, "MenuNoneBoard");
                Assert.Equal(new[] { Run.Trial(8) }, Run.Messages);
            });
        }

        [Fact]
        public void About_OpensItsDialogOwnedByTheClock()
        {
            Run.Install();
            Run.Start(form =>
            {
                Run.Click(form, "关于AToolStripMenuItem");
                // Single requires that About is the only owned form, and IsType requires that it
                // is exactly that class.
                About dialog = Assert.IsType<About>(Assert.Single(form.OwnedForms));
                Assert.True(dialog.Visible);
            });
        }
    }
}
