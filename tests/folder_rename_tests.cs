/*
 * Renames folders the way the file tests rename files: CheckBox6 makes a dropped path's folder
 * itself the thing renamed, and names(dir, true) reads back folder names instead of file names.
 * Each body runs through run with its inputs in data, makes its folders under a temporary folder,
 * then drops them and asserts only after the worker has ended.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static taki_rename.Tests.program;

namespace taki_rename.Tests
{
    public class folder_rename_tests
    {
        [Fact]
        public void dropped_folders_are_renamed_by_the_checked_mode()
        {
            run((form, _) =>
            {
                string dir = folder("trip\\a.txt", "walk\\b.txt");
                set(form, "CheckBox6", "RadioButton10", "TextBox10=old_");
                drop(form, dir + "\\trip", dir + "\\walk");
                Assert.Equal(new[] { "old_trip", "old_walk" }, names(dir, true));
                // The renamed folder keeps its contents: a.txt is still inside old_trip.
                Assert.Equal(new[] { "a.txt" }, names(dir + "\\old_trip"));
                Assert.Equal(dir + "\\old_trip", form.ListBox2.Items[0]);
                // TextBox1 counts the two folders renamed in the pass.
                Assert.Equal("2", form.TextBox1.Text);
                Assert.Contains("終了しました", form.TextBox2.Text);
            });
        }

        [Fact]
        public void numbers_start_again_on_each_folder_pass()
        {
            run((form, _) =>
            {
                string dir = folder("p\\1", "q\\1", "r\\1", "s\\1");
                set(form, "CheckBox6", "RadioButton12");
                // RadioButton12 adds _ and a number; the second drop starts again at 1, so r and s
                // repeat the 1 and 2 given to p and q.
                drop(form, dir + "\\p", dir + "\\q");
                drop(form, dir + "\\r", dir + "\\s");
                Assert.Equal(new[] { "p_1", "q_2", "r_1", "s_2" }, names(dir, true));
            });
        }

        /// <summary>
        /// Each mode on one folder, modified on 2001-02-03: the folder's name, the name expected (a
        /// regular expression) and the settings.
        /// </summary>
        [Theory]
        [InlineData("trip", "[0-9]{5}", "RadioButton4", "RadioButton5", "TextBox6=5")]
        [InlineData("trip", "trip[a-z]{4}", "RadioButton13", "RadioButton6", "TextBox6=4")]
        [InlineData("trip", "1", "RadioButton3")]
        [InlineData("trip", "001_trip", "RadioButton9", "CheckBox7")]
        [InlineData("trip", "trip_old", "RadioButton11", "TextBox10=_old")]
        [InlineData("IMG_12", "12", "RadioButton8", "TextBox9=^IMG_", "TextBox8=")]
        [InlineData("banana", "bonono", "RadioButton15", "TextBox9=a", "TextBox8=o")]
        [InlineData("ひらがな", "ヒラガナ", "RadioButton17")]
        [InlineData("カタカナ", "かたかな", "RadioButton19")]
        [InlineData("Ab1", "Ａｂ１", "RadioButton20")]
        [InlineData("Ａｂ１", "Ab1", "RadioButton21")]
        [InlineData("trip", "20010203_trip", "RadioButton22", "RadioButton26")]
        [InlineData("trip", "trip_2001-02", "RadioButton23", "RadioButton27", "TextBox11=yyyy-MM")]
        [InlineData("a%2Fb%20c", "ab c", "RadioButton29")]
        [InlineData("a&amp;b", "a&b", "RadioButton30")]
        [InlineData("abc", "YWJj", "RadioButton33")]
        [InlineData("YWJj", "abc", "RadioButton34")]
        [InlineData("001_trip", "_trip", "RadioButton32", "TextBox13=3")]
        [InlineData("trip_v2x", "trip_", "RadioButton31", "TextBox13=3")]
        public void each_mode_gives_its_name(string name, string expected, params string[] settings)
        {
            // The table's RadioButton3 row expects plain 1, while RadioButton9 with CheckBox7
            // expects 001_trip, so the padding comes only from CheckBox7.
            run((form, data) =>
            {
                object[] d = (object[])data;
                // folder with no arguments gives an empty temporary folder; the one folder to
                // rename is made inside it here.
                string dir = folder();
                Directory.CreateDirectory(dir + "\\" + d[0]);
                // The write time is set after creation so the date modes see 2001-02-03, giving
                // 20010203_trip for RadioButton22 with RadioButton26.
                Directory.SetLastWriteTime(dir + "\\" + d[0], new DateTime(2001, 2, 3));
                set(form, "CheckBox6");
                set(form, (string[])d[2]);
                drop(form, dir + "\\" + d[0]);
                // Exactly one folder must remain, and its name must match the whole anchored
                // expression.
                Assert.Matches("^" + d[1] + "$", names(dir, true).Single());
            }, new object[] { name, expected, settings });
        }
    }
}
