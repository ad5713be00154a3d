using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SriClocks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DigitalClockMini.Tests
{
    /// <summary>
    /// Starts the program as a user does (Program.Main), answers its dialogs and drives its menu.
    /// The registry is Mono's, kept in the folder MONO_REGISTRY_PATH names.
    /// </summary>
    static class Run
    {
        public const string TrialKey = @"SOFTWARE\Prirevik\DigitalClock";
        public const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>Application.ProductName as the program's own code reads it.</summary>
        public const string ProductName = "DigitalClockMini";
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string ConfigPath = Path.Combine(Dir, "config.ini");
        static readonly string[] ShippedConfig = File.ReadAllLines(ConfigPath);

        /// <summary>The texts of the message boxes the program showed, closed as they showed.</summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>What the program wrote to standard output during the last start.</summary>
        public static string Output;
        /// <summary>What the user does with Form2 when the countdown asks; by default closes it.</summary>
        public static Action<Form2> AnswerForm2;
        static Exception failure;

        static Run()
        {
            Application.ThreadException += (s, e) => failure = e.Exception;
        }

        /// <summary>A fresh install: no trial key, no Run value, the shipped config.ini under the lines given.</summary>
        public static void Install(params string[] config)
        {
            Registry.LocalMachine.DeleteSubKeyTree(TrialKey, false);
            RegistryKey run = Registry.LocalMachine.OpenSubKey(RunKey, true);
            if (run != null)
                run.DeleteValue(ProductName, false);
            File.WriteAllLines(ConfigPath, config.Concat(ShippedConfig));
        }

        /// <summary>Runs Program.Main; once its window shows, does the job, then closes what is left.</summary>
        public static void Start(Action<Form1> job)
        {
            Messages.Clear();
            AnswerForm2 = form => form.Close();
            failure = null;
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.Close();
                    }
                    else if (form is Form2 && form.Visible)
                        AnswerForm2((Form2)form);
                }
            };
            EventHandler idle = null;
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                Form1 main = Application.OpenForms.OfType<Form1>().Single();
                try { job(main); }
                catch (Exception ex) { failure = ex; }
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                    form.Close();
            };
            answer.Start();
            Application.Idle += idle;
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                Console.SetOut(console);
                answer.Dispose();
            }
            Output = output.ToString();
            if (failure != null)
                throw new Exception("the job failed", failure);
        }

        /// <summary>Lets the program run until the condition holds, ten seconds at most.</summary>
        public static bool Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static DigitalClockCtrl Clock(Form1 form)
        {
            return Find<DigitalClockCtrl>(form, "digitalClockCtrl1");
        }

        public static ToolStripMenuItem Item(Form1 form, string name)
        {
            return Item(Clock(form).ContextMenuStrip.Items, name);
        }

        static ToolStripMenuItem Item(ToolStripItemCollection items, string name)
        {
            return items.OfType<ToolStripMenuItem>().Select(item => item.Name == name ? item : Item(item.DropDownItems, name)).FirstOrDefault(item => item != null);
        }

        public static void Click(Form1 form, string name)
        {
            Item(form, name).PerformClick();
        }

        /// <summary>Raises the control's own event, as the window system does for a key or the mouse.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static string TrialValue(string name)
        {
            return (string)Registry.LocalMachine.OpenSubKey(TrialKey).GetValue(name);
        }

        /// <summary>Puts the launch count at the given value, as that many earlier starts would.</summary>
        public static void Launched(int times)
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(TrialKey);
            key.SetValue("license", "");
            key.SetValue("usetime", times.ToString());
        }

        public static string Config(string key)
        {
            return File.ReadAllLines(ConfigPath).First(line => line.StartsWith(key + "=")).Substring(key.Length + 1);
        }

        public static string Trial(int left)
        {
            return "该软件还没有注册！您还可以使用" + left + "次！";
        }
    }
}
