/*
 * Tests drive the CustKey form and what it stores under HKLM\SYSTEM\Valmerex. The constructor
 * wipes that key first, so each test starts with nothing saved. Form tests create and show a form,
 * then find its combo boxes and buttons by control name. The last test starts the assembly twice
 * as separate mono processes: the second start should exit with code 0 while the first keeps
 * running.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CustKey.Tests
{
    // Runs under xvfb-run, with MONO_REGISTRY_PATH in a temporary folder (see the Makefile).
    public class CustKeyTests
    {
        /// <summary>
        /// Registry.SetValue and GetValue take this full path, while the constructor deletes the
        /// same key by its subkey path under LocalMachine.
        /// </summary>
        const string Valmerex = "HKEY_LOCAL_MACHINE\\SYSTEM\\Valmerex";

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. Passing false
        /// means no error is raised when the key is absent.
        /// </summary>
        public CustKeyTests()
        {
            Registry.LocalMachine.DeleteSubKeyTree("SYSTEM\\Valmerex", false);
        }

        static ComboBox Box(Form form, string name)
        {
            // The cast throws if the named control is not a ComboBox.
            return (ComboBox)form.Controls[name];
        }

        static CustKey Shown()
        {
            var form = new CustKey();
            // Showing the form is what fills the boxes and reads the registry, so the asserts that
            // follow see loaded values.
            form.Show();
            return form;
        }

        [Fact]
        public void WindowListsTheKeysInEachBox()
        {
            using (var form = Shown())
            {
                foreach (var name in new[] { "cbKeyF1", "cbKeyF2", "cbKeyF3", "cbKeyF4" })
                {
                    var box = Box(form, name);
                    Assert.Equal(31, box.Items.Count);
                    Assert.Equal("VK_LWIN", box.GetItemText(box.Items[0]));
                    Assert.Equal("VK_DOWN", box.GetItemText(box.Items[30]));
                }
            }
        }

        [Fact]
        public void LoadWithNothingSavedShowsTheDefaults()
        {
            using (var form = Shown())
            {
                Assert.Equal("VK_LWIN", Box(form, "cbKeyF1").Text);
                Assert.Equal("VK_UP", Box(form, "cbKeyF2").Text);
                Assert.Equal("VK_DOWN", Box(form, "cbKeyF3").Text);
                Assert.Equal("VK_RETURN", Box(form, "cbKeyF4").Text);
            }
        }

        [Fact]
        public void LoadShowsTheSavedKeysAndTheDefaultForAValueThatIsNoKey()
        {
            // F2 is stored as a string, which is not a key, so the form should fall back to its
            // default VK_UP. F4 is left unset.
            Registry.SetValue(Valmerex, "F1", 0x70, RegistryValueKind.DWord);
            Registry.SetValue(Valmerex, "F2", "abc", RegistryValueKind.String);
            Registry.SetValue(Valmerex, "F3", 0x27, RegistryValueKind.DWord);
            using (var form = Shown())
            {
                Assert.Equal("VK_F1", Box(form, "cbKeyF1").Text);
                Assert.Equal("VK_UP", Box(form, "cbKeyF2").Text);
                Assert.Equal("VK_RIGHT", Box(form, "cbKeyF3").Text);
            }
        }

        [Fact]
        public void OkSavesTheFourKeysAndCloses()
        {
            var form = Shown();
            // FindStringExact returns -1 when the text is absent, which would clear the selection
            // instead.
            Box(form, "cbKeyF1").SelectedIndex = Box(form, "cbKeyF1").FindStringExact("VK_F12");
            Box(form, "cbKeyF4").SelectedIndex = Box(form, "cbKeyF4").FindStringExact("VK_LEFT");
            ((Button)form.Controls["btnOK"]).PerformClick();

            Assert.True(form.IsDisposed);
            // DWORD values come back as int. 0x7B is expected for VK_F12 and 0x25 for VK_LEFT,
            // while F2 and F3 keep the defaults 0x26 and 0x28.
            Assert.Equal(0x7B, Registry.GetValue(Valmerex, "F1", null));
            Assert.Equal(0x26, Registry.GetValue(Valmerex, "F2", null));
            Assert.Equal(0x28, Registry.GetValue(Valmerex, "F3", null));
            Assert.Equal(0x25, Registry.GetValue(Valmerex, "F4", null));
        }

        [Fact]
        public void CancelClosesAndLeavesTheRegistryAsItWas()
        {
            Registry.SetValue(Valmerex, "F1", 0x70, RegistryValueKind.DWord);
            var form = Shown();
            Box(form, "cbKeyF1").SelectedIndex = Box(form, "cbKeyF1").FindStringExact("VK_F12");
            ((Button)form.Controls["btnCancel"]).PerformClick();

            Assert.True(form.IsDisposed);
            Assert.Equal(0x70, Registry.GetValue(Valmerex, "F1", null));
            // A null F2 shows that Cancel wrote nothing.
            Assert.Null(Registry.GetValue(Valmerex, "F2", null));
        }

        static Process Start()
        {
            // The quotes keep a path with spaces as a single argument.
            return Process.Start(new ProcessStartInfo("mono", "\"" + typeof(CustKey).Assembly.Location + "\"") { UseShellExecute = false });
        }

        [Fact]
        public void SecondStartExitsWhileTheFirstKeepsRunning()
        {
            using (var first = Start())
            {
                try
                {
                    // False here means the first instance was still running after 3000 ms.
                    Assert.False(first.WaitForExit(3000));
                    using (var second = Start())
                    {
                        Assert.True(second.WaitForExit(5000));
                        Assert.Equal(0, second.ExitCode);
                    }
                    Assert.False(first.HasExited);
                }
                finally
                {
                    // Killing in finally stops the first instance even when an assert fails.
                    first.Kill();
                }
            }
        }
    }
}
