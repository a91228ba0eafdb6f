using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CustKey.Tests
{
    // Runs under xvfb-run, with MONO_REGISTRY_PATH in a temporary folder (see the Makefile).
    public class CustKeyTests
    {
        static ComboBox Box(Form form, string name)
        {
            return (ComboBox)form.Controls[name];
        }

        [Fact]
        public void WindowListsTheKeysInEachBox()
        {
            using (var form = new CustKey())
            {
                form.Show();
                foreach (var name in new[] { "cbKeyF1", "cbKeyF2", "cbKeyF3", "cbKeyF4" })
                {
                    var box = Box(form, name);
                    Assert.Equal(31, box.Items.Count);
                    Assert.Equal("VK_LWIN", box.GetItemText(box.Items[0]));
                    Assert.Equal("VK_DOWN", box.GetItemText(box.Items[30]));
                }
            }
        }
    }
}
