/*
 * Test helper, not part of the program. Each test starts the program afresh in an AppDomain set up
 * as the program runs from its output folder: that folder is the working folder and
 * 多機能リネーム君.exe.config is the configuration file. Form1 is shown with its handle and driven as
 * a user would: a drop raises the form's DragDrop event, a click presses the button on its own tab,
 * and both pump the form's messages until the worker thread they started has ended. The settings
 * file and 拡張子.txt are put back after each test, since a test may change them, and the folders
 * that a test made are removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace taki_rename.Tests
{
    /// <summary>
    /// A test body. Declared here since the program's domain can't look Form1 up by name, which a
    /// generic Action of it would need.
    /// </summary>
    public delegate void test_body(Form1 form, object data);

    public class program : MarshalByRefObject
    {
        public const string config = "多機能リネーム君.exe.config";
        public static readonly Encoding sjis = Encoding.GetEncoding("shift_jis");
        static readonly string dir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly System.Collections.Generic.List<string> made = new System.Collections.Generic.List<string>();
        const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Runs body on a new program's window. The body is carried into the program's domain, so it
        /// captures nothing: what it needs comes in data.
        /// </summary>
        public static void run(test_body body, object data = null)
        {
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, config) };
            string error;
            for (int tries = 1; ; tries++)
            {
                AppDomain domain = AppDomain.CreateDomain("多機能リネーム君", null, setup);
                program p = (program)domain.CreateInstanceAndUnwrap(typeof(program).Assembly.FullName, typeof(program).FullName);
                try
                {
                    error = p.start(body, data);
                    break;
                }
                catch (TypeInitializationException) when (tries < 10)
                {
                    // The X display refused the first window of a CI run once. A domain tries to open
                    // its display only once, so the window is made again in a new one.
                    Thread.Sleep(1000);
                }
            }
            if (error != null)
            {
                throw new Exception(error);
            }
        }

        public string start(test_body body, object data)
        {
            Environment.CurrentDirectory = dir;
            byte[] saved_config = File.ReadAllBytes(config), saved_ex = File.ReadAllBytes("拡張子.txt");
            Form1 form = new Form1();
            try
            {
                form.Show();
                Application.DoEvents();
                body(form, data);
                return null;
            }
            catch (Exception e)
            {
                return e.ToString();
            }
            finally
            {
                wait(form);
                form.Dispose();
                File.WriteAllBytes(config, saved_config);
                File.WriteAllBytes("拡張子.txt", saved_ex);
                made.ForEach(path => Directory.Delete(path, true));
            }
        }

        /// <summary>
        /// A new temporary folder holding the given files (paths relative to it, sub-folders made as
        /// needed), each holding its own name as text.
        /// </summary>
        public static string folder(params string[] files)
        {
            string path = Path.Combine(Path.GetTempPath(), "taki_rename_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            made.Add(path);
            foreach (string f in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(path, f)));
                File.WriteAllText(Path.Combine(path, f), f);
            }
            return path;
        }

        /// <summary>
        /// Names of the files (or with folders true, the folders) right under path, sorted.
        /// </summary>
        public static string[] names(string path, bool folders = false)
        {
            string[] found = folders ? Directory.GetDirectories(path) : Directory.GetFiles(path);
            for (int i = 0; i < found.Length; i++)
            {
                found[i] = Path.GetFileName(found[i]);
            }
            Array.Sort(found, StringComparer.Ordinal);
            return found;
        }

        public static void drop(Form1 form, params string[] paths)
        {
            begin_drop(form, paths);
            wait(form);
        }

        /// <summary>
        /// Drops the paths as the desktop hands them over, with the platform's separator.
        /// </summary>
        public static void begin_drop(Form1 form, params string[] paths)
        {
            paths = paths.Select(p => p.Replace('\\', Path.DirectorySeparatorChar)).ToArray();
            DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            typeof(Form).GetMethod("OnDragDrop", hidden).Invoke(form, new object[] { e });
        }

        public static void click(Form1 form, Button button)
        {
            form.TabControl1.SelectedTab = (TabPage)button.Parent;
            Application.DoEvents();
            button.PerformClick();
            wait(form);
        }

        /// <summary>
        /// Pumps messages until the worker that the form started last has ended (a minute at most).
        /// </summary>
        public static void wait(Form1 form)
        {
            Thread th = (Thread)typeof(Form1).GetField("th1", hidden).GetValue(form);
            for (int i = 0; th != null && th.IsAlive && i < 6000; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Sets controls by name as a user would: "TextBox10=old_" types a text, "CheckBox2" or
        /// "RadioButton16" checks a box or button, "-CheckBox3" clears a box.
        /// </summary>
        public static void set(Form1 form, params string[] settings)
        {
            foreach (string s in settings)
            {
                string[] pair = s.TrimStart('-').Split(new[] { '=' }, 2);
                Control c = form.Controls.Find(pair[0], true)[0];
                if (pair.Length == 2)
                {
                    c.Text = pair[1];
                }
                else if (c is RadioButton)
                {
                    ((RadioButton)c).Checked = true;
                }
                else
                {
                    ((CheckBox)c).Checked = !s.StartsWith("-");
                }
            }
        }
    }
}
