/*
 * Drives the program's main window through the helper in tests/program.cs. Each test makes
 * temporary folders with folder, sets controls by name with set, drops paths or clicks buttons,
 * then checks the names left on disk and the text the form shows. Every body runs inside run,
 * which opens a fresh window in its own domain, so a body captures nothing and gets its inputs
 * through run's data argument. drop and click return only after the form's worker thread has
 * ended, so later assertions see a finished pass; only the stop test uses begin_drop to act while
 * a pass is still running.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static taki_rename.Tests.program;

namespace taki_rename.Tests
{
    public class file_rename_tests
    {
        [Fact]
        public void dropped_files_and_folders_are_renamed_by_the_checked_mode()
        {
            run((form, _) =>
            {
                // folder writes each file with its own relative path as its text, so a.txt holds
                // "a.txt", and the nested entries also create sub and sub\deep.
                string dir = folder("a.txt", "sub\\b.txt", "sub\\deep\\c.txt");
                set(form, "RadioButton10", "TextBox10=old_", "TextBox4=0", "CheckBox1");
                // With CheckBox1 checked, the dropped sub folder is walked down into deep as well,
                // so one dropped file plus one dropped folder gives the three renames counted
                // below.
                drop(form, dir + "\\a.txt", dir + "\\sub");
                Assert.Equal(new[] { "old_a.txt" }, names(dir));
                Assert.Equal(new[] { "old_b.txt" }, names(dir + "\\sub"));
                Assert.Equal(new[] { "old_c.txt" }, names(dir + "\\sub\\deep"));
                // TextBox1, TextBox7 and ListBox1 each show three, one per renamed file.
                Assert.Equal("3", form.TextBox1.Text);
                Assert.Equal("3", form.TextBox7.Text);
                Assert.Equal(3, form.ListBox1.Items.Count);
                // ListBox2's first item is the new full path of the first dropped file, not its
                // old one.
                Assert.Equal(dir + "\\old_a.txt", form.ListBox2.Items[0]);
                Assert.Contains("終了しました", form.TextBox2.Text);

                // Without サブフォルダを含める only the folder's own files are taken.
                set(form, "-CheckBox1", "TextBox10=new_");
                // old_b.txt gains new_ in front of its old_ prefix, while deep's file keeps
                // old_c.txt because CheckBox1 is now cleared.
                drop(form, dir + "\\sub");
                Assert.Equal(new[] { "new_old_b.txt" }, names(dir + "\\sub"));
                Assert.Equal(new[] { "old_c.txt" }, names(dir + "\\sub\\deep"));
            });
        }

        /// <summary>
        /// Each mode on one file, modified on 2001-02-03: the file's name, the name expected (a
        /// regular expression) and the settings.
        /// </summary>
        [Theory]
        [InlineData("photo.txt", "[0-9]{5}\\.txt", "RadioButton4", "RadioButton5", "TextBox6=5")]
        [InlineData("photo.txt", "photo[a-z]{4}\\.txt", "RadioButton13", "RadioButton6", "TextBox6=4")]
        [InlineData("IMG_0012.jpg", "0012\\.jpg", "RadioButton8", "TextBox9=^IMG_", "TextBox8=")]
        [InlineData("banana.txt", "bonono\\.txt", "RadioButton15", "TextBox9=a", "TextBox8=o")]
        [InlineData("photo.txt", "1_photo\\.txt", "RadioButton9")]
        [InlineData("photo.txt", "photo_005\\.txt", "RadioButton12", "CheckBox7", "TextBox15=5")]
        [InlineData("photo.txt", "photo_old\\.txt", "RadioButton11", "TextBox10=_old")]
        [InlineData("photo.txt", "photo_old\\.txt", "RadioButton11", "TextBox10=_old", "TextBox15=")]
        [InlineData("ひらがな.txt", "ヒラガナ\\.txt", "RadioButton17")]
        [InlineData("カタカナ.txt", "かたかな\\.txt", "RadioButton19")]
        [InlineData("Photo.txt", "PHOTO\\.txt", "RadioButton14")]
        [InlineData("Photo.TXT", "photo\\.TXT", "RadioButton18")]
        [InlineData("Ab1.txt", "Ａｂ１\\.txt", "RadioButton20")]
        [InlineData("Ａｂ１.txt", "Ab1\\.txt", "RadioButton21")]
        [InlineData("photo.txt", "20010203_photo\\.txt", "RadioButton22", "RadioButton26")]
        [InlineData("photo.txt", "photo_2001-02\\.txt", "RadioButton23", "RadioButton27", "TextBox11=yyyy-MM")]
        [InlineData("photo.txt", "photo_\\d{8}\\.txt", "RadioButton23", "RadioButton25")]
        [InlineData("photo.txt", "photo\\.md", "RadioButton24", "TextBox12=md", "-CheckBox8")]
        [InlineData("a%2Fb%20c.txt", "ab c\\.txt", "RadioButton29")]
        [InlineData("a&amp;b.txt", "a&b\\.txt", "RadioButton30")]
        [InlineData("abc.txt", "YWJj\\.txt", "RadioButton33")]
        [InlineData("YWJj.txt", "abc\\.txt", "RadioButton34")]
        [InlineData("001_photo.txt", "_photo\\.txt", "RadioButton32", "TextBox13=3")]
        [InlineData("photo_v2x.txt", "photo_\\.txt", "RadioButton31", "TextBox13=3")]
        public void each_mode_gives_its_name(string file, string expected, params string[] settings)
        {
            // The test's arguments reach the body only through data, as the object array built on
            // the closing line.
            run((form, data) =>
            {
                // d holds file, expected and settings; settings is a params array, so it travels
                // as one string[] element and is passed whole to set.
                object[] d = (object[])data;
                string dir = folder((string)d[0]);
                // The fixed write time gives the date modes a known input: RadioButton22 with
                // RadioButton26 must give 20010203_photo.txt, and RadioButton23 with yyyy-MM must
                // give photo_2001-02.txt.
                File.SetLastWriteTime(dir + "\\" + d[0], new DateTime(2001, 2, 3));
                set(form, "TextBox4=0");
                set(form, (string[])d[2]);
                drop(form, dir + "\\" + d[0]);
                // expected is anchored at both ends, so [0-9]{5}\.txt demands exactly five digits
                // with .txt kept; Single also fails if the folder holds anything but one file.
                Assert.Matches("^" + d[1] + "$", names(dir).Single());
            }, new object[] { file, expected, settings });
        }

        [Fact]
        public void random_text_comes_from_the_set_its_label_names()
        {
            run((form, _) =>
            {
                string dir = folder("a.txt");
                set(form, "TextBox4=0", "RadioButton4", "TextBox6=20");
                // Each row pairs the exact label of a radio button in GroupBox2 with the character
                // class the random name must come from; the fourth label's closing bracket is
                // full-width, and the lookup needs it as written.
                string[,] sets =
                {
                    { "英文(小文字)+数字", "[0-9a-z]" }, { "英文(大文字+小文字)+数字", "[0-9a-zA-Z]" },
                    { "数字", "[0-9]" }, { "英文(小文字）", "[a-z]" }, { "英文(大文字)", "[A-Z]" },
                };
                for (int i = 0; i < sets.GetLength(0); i++)
                {
                    form.GroupBox2.Controls.OfType<RadioButton>().Single(r => r.Text == sets[i, 0]).Checked = true;
                    // The file is looked up afresh each round, since the previous round has
                    // already renamed it.
                    drop(form, Directory.GetFiles(dir)[0]);
                    Assert.Matches("^" + sets[i, 1] + "{20}\\.txt$", names(dir).Single());
                }
            });
        }

        [Theory]
        [InlineData("RadioButton35", "25f9e794323b453885f5181f1b624d0b")]
        [InlineData("RadioButton36", "cbf43926")]
        public void hash_names_follow_the_hash_setting(string hash, string expected)
        {
            run((form, data) =>
            {
                string[] d = (string[])data;
                // The file named 123456789 also holds that text, and b.txt is given the same text,
                // so both hashes are taken over the same input and must produce one value.
                string dir = folder("123456789", "b.txt");
                File.WriteAllText(dir + "\\b.txt", "123456789");
                set(form, "TextBox4=0", "RadioButton16", d[0]);
                drop(form, dir + "\\123456789");
                set(form, "RadioButton28");
                // Since b.txt's name is not 123456789, the shared value shows RadioButton28 hashes
                // the file's contents; it keeps the name and adds _ and the hash before the
                // extension.
                drop(form, dir + "\\b.txt");
                // The expected pair is sorted ordinally, as names sorts, so the comparison holds
                // whichever name comes first.
                Assert.Equal(new[] { d[1], "b_" + d[1] + ".txt" }.OrderBy(n => n, StringComparer.Ordinal), names(dir));
            }, new[] { hash, expected });
        }

        [Fact]
        public void numbers_count_on_through_a_pass_and_start_again_on_the_next()
        {
            run((form, _) =>
            {
                string dir = folder("a\\x.txt", "a\\y.txt", "b\\z.txt");
                set(form, "TextBox4=0", "RadioButton3", "CheckBox7");
                // Each drop is its own pass: x and y in a become 001 and 002, while z in b starts
                // again at 001; CheckBox7 gives the three-digit padding.
                drop(form, dir + "\\a");
                drop(form, dir + "\\b");
                Assert.Equal(new[] { "001.txt", "002.txt" }, names(dir + "\\a"));
                Assert.Equal(new[] { "001.txt" }, names(dir + "\\b"));
            });
        }

        [Fact]
        public void a_name_the_mode_cannot_take_is_reported_and_the_pass_goes_on()
        {
            run((form, _) =>
            {
                // photo is no Base64 text.
                string dir = folder("photo.txt", "YWJj.txt", "photo\\1", "YWJj\\1");
                set(form, "TextBox4=0", "RadioButton34");
                // photo.txt keeps its name, yet YWJj.txt, dropped after it, still becomes abc.txt
                // and the completion message still appears.
                drop(form, dir + "\\photo.txt", dir + "\\YWJj.txt");
                Assert.Equal(new[] { "abc.txt", "photo.txt" }, names(dir));
                Assert.Contains("終了しました", form.TextBox2.Text);
                set(form, "CheckBox6");
                // With CheckBox6 the folders are renamed instead, and the same holds: photo stays
                // while YWJj becomes abc.
                drop(form, dir + "\\photo", dir + "\\YWJj");
                Assert.Equal(new[] { "abc", "photo" }, names(dir, true));
            });
        }

        [Fact]
        public void an_existing_target_is_left_alone()
        {
            run((form, _) =>
            {
                // old_a.txt already exists and holds its own name; the text check below shows it
                // was not overwritten by a.txt, whose text is "a.txt".
                string dir = folder("a.txt", "old_a.txt");
                set(form, "TextBox4=0", "RadioButton10", "TextBox10=old_");
                drop(form, dir + "\\a.txt");
                Assert.Equal(new[] { "a.txt", "old_a.txt" }, names(dir));
                Assert.Equal("old_a.txt", File.ReadAllText(dir + "\\old_a.txt"));
                Assert.Contains("同一ファイル名のファイルが変換先にあるのでスルーします。", form.TextBox2.Text);
            });
        }

        [Fact]
        public void stop_ends_the_pass_between_files_and_a_new_pass_can_start()
        {
            run((form, _) =>
            {
                string dir = folder(Enumerable.Range(1, 10).Select(i => i + ".txt").ToArray());
                set(form, "TextBox4=100", "RadioButton10", "TextBox10=x_");
                // begin_drop does not wait, so this loop pumps messages, at most 500 rounds of 10
                // ms, until the first x_ name appears.
                begin_drop(form, dir);
                for (int i = 0; i < 500 && !names(dir).Any(n => n.StartsWith("x_")); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                // click waits for the worker to end; the range 1 to 9 requires that at least one
                // file was renamed and at least one left when stop took effect.
                click(form, form.Button2);
                int renamed = names(dir).Count(n => n.StartsWith("x_"));
                Assert.InRange(renamed, 1, 9);

                set(form, "TextBox4=0", "TextBox10=y_");
                // A fresh pass after stop runs to the end: every file gets y_, and each file the
                // first pass renamed becomes y_x_, so their count must equal renamed.
                drop(form, dir);
                Assert.All(names(dir), n => Assert.StartsWith("y_", n));
                Assert.Equal(renamed, names(dir).Count(n => n.StartsWith("y_x_")));
            });
        }

        [Fact]
        public void a_path_matching_an_exclusion_entry_stops_the_pass()
        {
            run((form, _) =>
            {
                string dir = folder("a.txt", "keep\\b.txt", "c.txt", "d\\e", "keep2\\f", "g\\h");
                // ng_dir is set directly on the form rather than through a control.
                form.ng_dir = new[] { "keep" };
                set(form, "TextBox4=0", "RadioButton10", "TextBox10=old_");
                // a.txt comes first and is renamed; reaching keep ends the pass, so neither b.txt
                // inside keep nor c.txt dropped after it is renamed.
                drop(form, dir + "\\a.txt", dir + "\\keep", dir + "\\c.txt");
                Assert.Equal(new[] { "c.txt", "old_a.txt" }, names(dir));
                Assert.Equal(new[] { "b.txt" }, names(dir + "\\keep"));
                Assert.Contains("除外フォルダにヒットしたので終了します。", form.TextBox2.Text);

                // Folders stop the same way.
                set(form, "CheckBox6");
                // keep2 counts as a match for the entry keep, so d becomes old_d and the pass ends
                // there, leaving g untouched.
                drop(form, dir + "\\d", dir + "\\keep2", dir + "\\g");
                Assert.Equal(new[] { "g", "keep", "keep2", "old_d" }, names(dir, true));
            });
        }

        [Fact]
        public void each_rename_is_logged_in_shift_jis()
        {
            run((form, _) =>
            {
                // log.txt is read from the working folder, which run sets to the output folder;
                // deleting it before and after means only this pass's line is read and no later
                // test finds it.
                File.Delete("log.txt");
                string dir = folder("あ.txt");
                set(form, "TextBox4=0", "RadioButton10", "TextBox10=old_", "CheckBox4");
                drop(form, dir + "\\あ.txt");
                // The log is read as Shift JIS, and the test's non-ASCII file name has to survive
                // that encoding.
                string[] log = File.ReadAllLines("log.txt", sjis);
                File.Delete("log.txt");
                // The one expected line joins the old full path and the new full path with the two
                // fixed Japanese phrases the log uses.
                Assert.Equal(new[] { Path.Combine(dir, "あ.txt") + "を" + dir + "\\old_あ.txtにリネーム" }, log);
            });
        }
    }
}
