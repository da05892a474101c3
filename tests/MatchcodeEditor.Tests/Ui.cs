using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TalriRex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MatchcodeEditor.Tests
{
    /// <summary>
    /// Drives the program's forms under Xvfb: shows them, pumps their messages and answers modal
    /// dialogs by clicking their buttons, as a person would.
    /// </summary>
    static class Ui
    {
        /// <summary>A data folder holding a copy of the shipped matchcode database.</summary>
        public static string NewDataFolder()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mc-tests", Guid.NewGuid().ToString("N"))).FullName;
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "mdMatchUp.mc"), Path.Combine(folder, "mdMatchUp.mc"));
            return folder;
        }

        public static MatchUPSettings Settings(MatchUPSettings.eMatchUPVersion version_, string dataPath_ = null)
        {
            MatchUPSettings settings = new MatchUPSettings();
            settings.DataPath = dataPath_ ?? NewDataFolder();
            settings.MatchUPVersion = version_;
            return settings;
        }

        public static void Pump(int milliseconds_ = 100)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds_);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        public static T Get<T>(Control root_, string name_) where T : Control
        {
            return (T)root_.Controls.Find(name_, true).Single();
        }

        public static void Click(Control root_, string name_)
        {
            Get<Button>(root_, name_).PerformClick();
        }

        /// <summary>Clicks the button with this caption (message boxes).</summary>
        public static void ClickText(Control root_, string text_)
        {
            root_.Controls.OfType<Button>().Single(b => b.Visible && b.Text == text_).PerformClick();
        }

        /// <summary>Calls a private member of the program, as its own event wiring would.</summary>
        public static object Call(object target_, string method_, params object[] args_)
        {
            return target_.GetType().GetMethod(method_, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target_, args_);
        }

        /// <summary>Raises a control's event through its protected On... method.</summary>
        public static void Raise(Control control_, string onEvent_, EventArgs args_)
        {
            Type type = control_.GetType();
            MethodInfo method = null;
            while (method == null)
            {
                method = type.GetMethod(onEvent_, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, new[] { args_.GetType() }, null);
                type = type.BaseType;
            }
            method.Invoke(control_, new object[] { args_ });
        }

        public static object Field(object target_, string field_, Type type_ = null)
        {
            return (type_ ?? target_.GetType()).GetField(field_, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target_);
        }

        /// <summary>
        /// Runs open_, which shows modal dialogs, and answers each new one in turn: a pair of
        /// (does this dialog match, what a person does in it). Fails when an answer was not used.
        /// </summary>
        public static void Answer(Action open_, params Tuple<Func<Form, bool>, Action<Form>>[] answers_)
        {
            Queue<Tuple<Func<Form, bool>, Action<Form>>> queue = new Queue<Tuple<Func<Form, bool>, Action<Form>>>(answers_);
            Form last = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (queue.Count == 0 || top == null || top == last || !queue.Peek().Item1(top))
                    return;
                last = top;
                Action<Form> act = queue.Dequeue().Item2;
                // Acted on from the dialog's own message loop, so that the timer goes on ticking
                // for the dialogs that this act opens.
                top.BeginInvoke(new Action(() =>
                {
                    // Under Xvfb no window manager activates a new window: raise it as one would.
                    Raise(top, "OnActivated", EventArgs.Empty);
                    Pump(50);
                    act(top);
                }));
            };
            timer.Start();
            try
            {
                open_();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.Empty(queue);
        }

        public static Tuple<Func<Form, bool>, Action<Form>> When(Func<Form, bool> match_, Action<Form> act_)
        {
            return Tuple.Create(match_, act_);
        }

        /// <summary>A message box with this caption, answered with the button of that caption.</summary>
        public static Tuple<Func<Form, bool>, Action<Form>> Box(string caption_, string button_)
        {
            return When(f => f is QuadeVik.MDMessageBox && f.Text == caption_, f => ClickText(f, button_));
        }
    }
}
