/*
 * Checks holding renames, which are only listed until a run button is pressed, and undo, which
 * puts back the names of the last pass; each is tried on files and then on folders from the hold
 * tab. click selects the button's own tab before pressing it and returns after the worker ends.
 */
using System.IO;
using Xunit;
using static taki_rename.Tests.program;

namespace taki_rename.Tests
{
    public class hold_undo_tests
    {
        [Fact]
        public void held_renames_are_listed_then_run()
        {
            run((form, _) =>
            {
                string dir = folder("a.txt", "b.txt");
                set(form, "TextBox4=0", "RadioButton10", "TextBox10=old_", "CheckBox2");
                // With CheckBox2 the drop lists the two renames in ListBox2 but leaves both files
                // unchanged until Button8 runs them.
                drop(form, dir);
                Assert.Equal(new[] { "a.txt", "b.txt" }, names(dir));
                Assert.Equal(2, form.ListBox2.Items.Count);
                Assert.Contains("保留しました", form.TextBox2.Text);
                click(form, form.Button8);
                Assert.Equal(new[] { "old_a.txt", "old_b.txt" }, names(dir));

                // Folders, run from the hold tab.
                string dirs = folder("x\\1", "y\\1");
                set(form, "CheckBox6");
                drop(form, dirs + "\\x", dirs + "\\y");
                Assert.Equal(new[] { "x", "y" }, names(dirs, true));
                // CheckBox2 stays checked, so the folders are only held until Button6 runs them.
                click(form, form.Button6);
                Assert.Equal(new[] { "old_x", "old_y" }, names(dirs, true));
            });
        }

        [Fact]
        public void undo_puts_back_each_listed_name_that_is_there()
        {
            run((form, _) =>
            {
                // a.txt comes after a.txt.bak, whose name it begins with: both are listed.
                string dir = folder("a.txt.bak", "a.txt", "b.txt", "c.txt");
                set(form, "TextBox4=0", "RadioButton10", "TextBox10=new_");
                // new_b.txt is deleted before undo, so only a.txt.bak, a.txt and c.txt can get
                // their names back.
                drop(form, dir + "\\a.txt.bak", dir + "\\a.txt", dir + "\\b.txt", dir + "\\c.txt");
                File.Delete(dir + "\\new_b.txt");
                click(form, form.Button9);
                Assert.Equal(new[] { "a.txt", "a.txt.bak", "c.txt" }, names(dir));

                // Folders, undone from the hold tab.
                string dirs = folder("x\\1", "y\\1", "z\\1");
                set(form, "CheckBox6");
                drop(form, dirs + "\\x", dirs + "\\y", dirs + "\\z");
                // The same holds for folders: undo skips the deleted new_y, and only x and z
                // return.
                Directory.Delete(dirs + "\\new_y", true);
                click(form, form.Button7);
                Assert.Equal(new[] { "x", "z" }, names(dirs, true));
            });
        }
    }
}
