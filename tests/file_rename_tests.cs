using System.IO;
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
                string dir = folder("a.txt", "sub\\b.txt", "sub\\deep\\c.txt");
                set(form, "RadioButton10", "TextBox10=old_", "TextBox4=0", "CheckBox1");
                drop(form, dir + "\\a.txt", dir + "\\sub");
                Assert.Equal(new[] { "old_a.txt" }, names(dir));
                Assert.Equal(new[] { "old_b.txt" }, names(dir + "\\sub"));
                Assert.Equal(new[] { "old_c.txt" }, names(dir + "\\sub\\deep"));
                Assert.Equal("3", form.TextBox1.Text);
                Assert.Equal("3", form.TextBox7.Text);
                Assert.Equal(3, form.ListBox1.Items.Count);
                Assert.Equal(dir + "\\old_a.txt", form.ListBox2.Items[0]);
                Assert.Contains("終了しました", form.TextBox2.Text);
            });
        }
    }
}
