/*
 * Gives all tests one long-lived STA background thread that runs queued test bodies in order,
 * since WinForms controls must be used from the thread that made them. Run queues a body, waits
 * for it and rethrows its exception on the caller's thread; afterwards it disposes that test's
 * timers and open forms. Get, Call and Click reach non-public members by reflection. OnTicks
 * timers keep running while a modal dialog blocks the test body, and WhenShown, AnswerMessageBoxes
 * and AnswerFileDialog build on it. Test parallelization is off, so only one test uses the queue
 * at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebScamin.Tests
{
    /// <summary>
    /// Runs tests on one UI thread, as the program runs, reaches the forms' private parts and
    /// answers the message boxes and dialogs that the program opens.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Filled by Run and consumed only by the UI thread.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Timers made by OnTicks during the current test; Run disposes them when the test ends.
        /// </summary>
        private static readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        static Ui()
        {
            // Loops over the queue for the life of the process; IsBackground keeps it from holding
            // the process open.
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            // WinForms dialogs require a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            // Captured on the UI thread and rethrown on the caller's thread, so xUnit reports the
            // failure with its original stack trace.
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { test(); }
                catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                finally
                {
                    // Runs in finally, so a failed test also stops its timers and closes its forms
                    // before the next test starts.
                    timers.ForEach(timer => timer.Dispose());
                    timers.Clear();
                    // Copied with ToList because disposing a form removes it from OpenForms during
                    // the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromSeconds(120)))
                throw new TimeoutException("The UI thread did not finish the test");
            if (error != null)
                error.Throw();
        }

        public static T Get<T>(object owner, string field)
        {
            // An unknown name makes GetField return null, so the call then fails with a
            // NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                // Finds only non-public instance methods.
                return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the reflection wrapper so callers see the exception the method itself
                // threw. The throw that follows is never reached; it only ends the catch block.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public static void Click(object owner, string item)
        {
            Get<ToolStripItem>(owner, item).PerformClick();
        }

        public static void WaitUntil(Func<bool> condition)
        {
            // Waits at most 60 seconds, pumping messages so events and timers run, and checks
            // again every 10 ms.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Calls step on a timer, also while a modal dialog runs, until it returns true.
        /// </summary>
        public static void OnTicks(Func<bool> step)
        {
            // A WinForms timer ticks on the UI thread, including inside a modal dialog's message
            // loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Stopping before the step keeps a step that opens a modal dialog from being
                // re-entered by later ticks; the timer restarts only while the step returns false.
                timer.Stop();
                if (!step())
                    timer.Start();
            };
            timers.Add(timer);
            timer.Start();
        }

        public static Form OpenForm(string typeName)
        {
            // Picks the most recently opened visible form whose short type name matches.
            return Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible && form.GetType().Name == typeName);
        }

        /// <summary>
        /// Runs act on the next shown form of that type.
        /// </summary>
        public static void WhenShown(string typeName, Action<Form> act)
        {
            OnTicks(() =>
            {
                Form form = OpenForm(typeName);
                if (form != null)
                    act(form);
                // Returning true ends the polling after the first matching form.
                return form != null;
            });
        }

        /// <summary>
        /// Answers every message box with answer; the list gets their texts.
        /// </summary>
        public static List<string> AnswerMessageBoxes(DialogResult answer)
        {
            List<string> texts = new List<string>();
            OnTicks(() =>
            {
                Form box = OpenForm("MessageBoxForm");
                if (box != null)
                {
                    // Matches the message box by its form's type name and reads its text from a
                    // private field.
                    texts.Add(Get<string>(box, "msgbox_text"));
                    // Setting DialogResult closes the modal box.
                    box.DialogResult = answer;
                }
                // Never returns true, so every box until the end of the test is answered; Run then
                // disposes the timer.
                return false;
            });
            return texts;
        }

        /// <summary>
        /// Answers the next save dialog with the file's path.
        /// </summary>
        public static void AnswerFileDialog(string path)
        {
            AnswerFileDialog(suggested => path);
        }

        /// <summary>
        /// Answers the next save dialog with the path made from the name it suggests.
        /// </summary>
        public static void AnswerFileDialog(Func<string, string> path)
        {
            WhenShown("DialogForm", dialog =>
            {
                // The file name box is the editable DropDown combo box; the Save button is found
                // by its text.
                ComboBox name = dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path(name.Text);
                dialog.Controls.OfType<Button>().First(button => button.Text == "Save").PerformClick();
            });
        }
    }
}
