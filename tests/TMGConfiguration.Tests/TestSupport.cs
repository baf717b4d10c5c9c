/*
 * Test helpers: the registry kept in a fresh temporary folder for this run, access to the forms'
 * private members, and answers for the modal dialogs (message boxes and forms) that the code opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TMGConfiguration.Tests
{
    internal static class TestSupport
    {
        private const string SETTINGS_KEY = "Software\\Swivel Secure\\PINsafeTMGFilter";
        private const BindingFlags ANY_MEMBER = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static TestSupport()
        {
            // Mono keeps HKLM in files under this folder; it must be set before the first registry use.
            string folder = Path.Combine(Path.GetTempPath(), "tmgconfiguration-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
        }

        /// <summary>
        /// Removes the stored settings, as on a machine where the tool has never run.
        /// </summary>
        public static void EmptyRegistry()
        {
            Registry.LocalMachine.DeleteSubKeyTree(SETTINGS_KEY, false);
        }

        public static RegistryKey SettingsKey()
        {
            return Registry.LocalMachine.OpenSubKey(SETTINGS_KEY, true);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, ANY_MEMBER).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return Invoke(target.GetType(), target, name, args);
        }

        public static object CallStatic(Type type, string name, params object[] args)
        {
            return Invoke(type, null, name, args);
        }

        private static object Invoke(Type type, object target, string name, object[] args)
        {
            try
            {
                return type.GetMethod(name, ANY_MEMBER).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public static List<string> Answering(Action action, params DialogResult[] answers)
        {
            return Answering(action, answers.Select(a => (Func<Form, DialogResult>)(form => a)).ToArray());
        }

        /// <summary>
        /// Runs action, handing each modal dialog it opens in turn to the next answer, which may
        /// fill the dialog and returns the result that closes it. Returns the message of each dialog
        /// (a form's title); a dialog beyond the answers is cancelled and listed as unexpected.
        /// </summary>
        public static List<string> Answering(Action action, params Func<Form, DialogResult>[] answers)
        {
            List<string> shown = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                {
                    return;
                }
                FieldInfo message = dialog.GetType().GetField("msgbox_text", ANY_MEMBER);
                string text = message != null ? (string)message.GetValue(dialog) : dialog.Text;
                if (shown.Count < answers.Length)
                {
                    DialogResult answer = answers[shown.Count](dialog);
                    shown.Add(text);
                    dialog.DialogResult = answer;
                }
                else
                {
                    shown.Add("unexpected: " + text);
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }
    }
}
