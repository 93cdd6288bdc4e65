/*
 * Drives the main form through run and checks its visible state, the list files on disk and the
 * saved config file. Each test works on the form that run passes in. Controls are set by name with
 * set, buttons are pressed with click and paths are dropped with drop. The test then compares
 * lists, text boxes, files or config values. saved reads a single value back from the config XML,
 * so the settings tests can see what a button or closing the form wrote.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static taki_rename.Tests.program;

namespace taki_rename.Tests
{
    public class window_tests
    {
        [Fact]
        public void opens_with_its_tabs_lists_and_settings()
        {
            run((form, _) =>
            {
                Assert.Equal(new[] { "メイン", "保留", "設定" }, form.TabControl1.TabPages.Cast<TabPage>().Select(p => p.Text));
                // The combo box items and ng_dir must match the list files line for line, read
                // with the sjis encoding from program.
                Assert.Equal(File.ReadAllLines("拡張子.txt", sjis), form.ComboBox1.Items.Cast<string>());
                Assert.Equal(File.ReadAllLines("ng_dir.txt", sjis), form.ng_dir);
                Assert.Equal("yyyyMMdd", form.TextBox11.Text);
                // Start-up must write neither of these two texts to the log.
                Assert.DoesNotContain("がありません", form.TextBox2.Text);
                Assert.DoesNotContain("エラー", form.TextBox2.Text);
            });
        }

        [Fact]
        public void a_new_extension_is_added_to_the_list_once()
        {
            run((form, _) =>
            {
                form.ComboBox1.SelectedIndex = 1;
                // Selecting an item copies its text into TextBox12.
                Assert.Equal(form.ComboBox1.Items[1], form.TextBox12.Text);

                string dir = folder("a.txt", "b.txt");
                set(form, "TextBox4=0", "RadioButton24", "TextBox12=webp");
                drop(form, dir + "\\a.txt");
                drop(form, dir + "\\b.txt");
                Assert.Equal(new[] { "a.webp", "b.webp" }, names(dir));
                // Both files are renamed to the new extension, yet 拡張子.txt gains webp only once,
                // and Assert.Single fails on zero or two matching lines.
                Assert.Single(File.ReadAllLines("拡張子.txt", sjis), "webp");
            });
        }

        static string saved(string key)
        {
            // The string cast yields null for an add element without a key attribute, so such
            // elements never match. Single throws unless exactly one element matches.
            return XDocument.Load(config).Descendants("add").Single(e => (string)e.Attribute("key") == key).Attribute("value").Value;
        }

        [Fact]
        public void settings_are_written_read_back_and_saved_on_close()
        {
            run((form, _) =>
            {
                set(form, "CheckBox1", "TextBox4=250", "TextBox11=yyyy-MM", "RadioButton36", "CheckBox9", "TextBox15=7");
                click(form, form.Button16);
                // The two arrays pair by position, so 1 is checked against サブフォルダ and 7 against
                // 連番の初期数値.
                Assert.Equal(new[] { "1", "250", "yyyy-MM", "1", "1", "7" },
                    new[] { "サブフォルダ", "wait数値", "日付の形式", "ハッシュの設定", "連番で下げる", "連番の初期数値" }.Select(saved));

                set(form, "-CheckBox1", "TextBox4=1", "TextBox11=x", "-CheckBox9", "TextBox15=1");
                // Button17 reads the saved values back and undoes the changes just made: the boxes
                // are checked again and the texts return to 250, yyyy-MM and 7.
                click(form, form.Button17);
                Assert.True(form.CheckBox1.Checked && form.CheckBox9.Checked && form.RadioButton36.Checked);
                Assert.Equal(new[] { "250", "yyyy-MM", "7" }, new[] { form.TextBox4.Text, form.TextBox11.Text, form.TextBox15.Text });

                set(form, "TextBox10=closed");
                form.Close();
                // Close alone, with no Button16 press, writes TextBox10 to the config.
                Assert.Equal("closed", saved("加える文字列"));
            });
        }

        [Fact]
        public void clear_empties_the_log_and_lists_and_clear_empties_the_lists()
        {
            run((form, _) =>
            {
                string dir = folder("a.txt", "b.txt");
                set(form, "TextBox4=0", "RadioButton10", "TextBox10=x_");
                drop(form, dir + "\\a.txt");
                click(form, form.Button4);
                Assert.Equal(new[] { 0, 0, 0 }, new[] { form.TextBox2.TextLength, form.ListBox1.Items.Count, form.ListBox2.Items.Count });

                drop(form, dir + "\\b.txt");
                click(form, form.Button5);
                // The log is not empty because the b.txt drop wrote to it after Button4 cleared
                // it. Button5 leaves the log and empties only the lists.
                Assert.NotEqual(0, form.TextBox2.TextLength);
                Assert.Equal(new[] { 0, 0 }, new[] { form.ListBox1.Items.Count, form.ListBox2.Items.Count });
            });
        }

        [Fact]
        public void close_saves_the_settings_and_ends_the_program()
        {
            run((form, _) =>
            {
                set(form, "TextBox10=at_close");
                click(form, form.Button3);
                Assert.True(form.IsDisposed);
                Assert.Empty(Application.OpenForms.Cast<Form>());
                Assert.Equal("at_close", saved("加える文字列"));
            });
        }

        [Fact]
        public void ver_shows_the_version()
        {
            run((form, _) =>
            {
                string shown = null;
                // A Windows Forms timer ticks on the UI thread's message loop, which keeps running
                // while the box from Button1 is open. Every 50 ms a tick looks for an open form
                // other than the main one.
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box != null)
                    {
                        t.Stop();
                        // The text comes from the box's private msgbox_text field by reflection.
                        // The box is then closed so that click can return.
                        shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                    }
                };
                t.Start();
                click(form, form.Button1);
                // Only the tick sets shown, so this passes only if the box appeared and was read
                // before click returned.
                Assert.Equal("多機能リネーム君 Ver1.2.2", shown);
            });
        }

        [Fact]
        public void selecting_a_listed_file_opens_it()
        {
            run((form, _) =>
            {
                string script = Path.Combine(folder(), "open.sh");
                // The script touches a file named after itself plus .opened, so that file exists
                // only if the program ran the script.
                File.WriteAllText(script, "#!/bin/sh\ntouch \"$0.opened\"\n");
                Process.Start("chmod", "+x " + script).WaitForExit();
                form.ListBox1.Items.Add(script);
                form.ListBox1.SelectedIndex = 0;
                // Polls up to 500 times at 10 ms, about five seconds, for the marker.
                for (int i = 0; i < 500 && !File.Exists(script + ".opened"); i++)
                {
                    Thread.Sleep(10);
                }
                // On failure the log text is shown as the assertion message.
                Assert.True(File.Exists(script + ".opened"), form.TextBox2.Text);
            });
        }
    }
}
