using System.IO;
using System.Linq;
using System.Windows.Forms;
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
                Assert.Equal(File.ReadAllLines("拡張子.txt", sjis), form.ComboBox1.Items.Cast<string>());
                Assert.Equal(File.ReadAllLines("ng_dir.txt", sjis), form.ng_dir);
                Assert.Equal("yyyyMMdd", form.TextBox11.Text);
                Assert.DoesNotContain("がありません", form.TextBox2.Text);
                Assert.DoesNotContain("エラー", form.TextBox2.Text);
            });
        }
    }
}
