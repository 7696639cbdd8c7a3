using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZenviTix.Tests
{
    public class DrapeFormTests
    {
        static DrapeForm Open()
        {
            DrapeForm drape = new DrapeForm();
            drape.Show();
            Application.DoEvents();
            return drape;
        }

        static ToolStripMenuItem Item(DrapeForm drape, string text)
        {
            return drape.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().First(item => item.Text == text);
        }

        static void Click(DrapeForm drape, string text)
        {
            Item(drape, text).PerformClick();
        }

        static Control ClearArea(DrapeForm drape)
        {
            return drape.Controls["TransparentArea"];
        }

        // Acts on the first open form that matches once a modal loop shows it.
        static void WhenOpen(Func<Form, bool> match, Action<Form> act)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        [Fact]
        public void StartsInFullDesktopOverTheWorkingArea()
        {
            using (DrapeForm drape = Open())
            {
                Assert.Equal(Screen.PrimaryScreen.WorkingArea, drape.Bounds);
                Assert.True(Item(drape, "Full Desktop Drape").Checked);
                Assert.False(ClearArea(drape).Visible);
            }
        }

        [Fact]
        public void MenuSwitchesModesAndTheTaskbar()
        {
            using (Process taskbar = Process.Start("xmessage", "-name Shell_TrayWnd taskbar"))
            using (DrapeForm drape = Open())
            {
                try
                {
                    while (!TaskbarShown())
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    Click(drape, "Full Screen Drape");
                    Assert.Equal(Screen.PrimaryScreen.Bounds, drape.Bounds);
                    Assert.True(Item(drape, "Full Screen Drape").Checked);
                    Assert.False(TaskbarShown());
                    Click(drape, "Full Desktop Drape");
                    Assert.True(TaskbarShown());
                    Click(drape, "Background Drape");
                    Assert.True(ClearArea(drape).Visible);
                    Assert.Equal(new Rectangle(100, 100, 400, 400), ClearArea(drape).Bounds);
                    Assert.True(drape.TopMost);
                    Assert.True(Item(drape, "Resize/Move Visible Area").Enabled);
                }
                finally
                {
                    taskbar.Kill();
                }
            }
        }

        static bool TaskbarShown()
        {
            Process xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-name Shell_TrayWnd") { UseShellExecute = false, RedirectStandardOutput = true });
            return xwininfo.StandardOutput.ReadToEnd().Contains("IsViewable");
        }

        [Fact]
        public void SettingsInTheExecutableFolderAreReadAndRewritten()
        {
            string iniFile = Path.ChangeExtension(Application.ExecutablePath, ".ini");
            try
            {
                File.WriteAllText(iniFile, "drapecolor=#336699\ndrapeopacity=0.25\n");
                DrapeForm drape = Open();
                Assert.Equal(Color.FromArgb(0x33, 0x66, 0x99).ToArgb(), drape.BackColor.ToArgb());
                Assert.Equal(0.25, drape.Opacity);
                drape.Opacity = 0.5;
                drape.Close();
                Assert.Equal(new[] { "drapecolor=#336699", "drapeopacity=0.5" }, File.ReadAllLines(iniFile));

                File.WriteAllText(iniFile, "drapecolor=#zz\n");
                bool errorShown = false;
                WhenOpen(form => form.Text == "Unable to load program configuration", form =>
                {
                    errorShown = true;
                    form.Close();
                });
                using (drape = Open())
                {
                    Assert.True(errorShown);
                    Assert.True(drape.Visible);
                }
            }
            finally
            {
                File.Delete(iniFile);
            }
        }

        [Fact]
        public void EscapeClosesTheDrape()
        {
            DrapeForm drape = Open();
            Process.Start("xdotool", "windowfocus --sync " + drape.Handle + " key Escape").WaitForExit();
            for (int i = 0; i < 50 && !drape.IsDisposed; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(drape.IsDisposed);
        }

        [Fact]
        public void ResizeWindowMovesTheClearAreaAcrossModeSwitches()
        {
            using (DrapeForm drape = Open())
            {
                Click(drape, "Background Drape");
                Rectangle opened = Rectangle.Empty, moved = Rectangle.Empty;
                WhenOpen(form => form is ResizeDrapeForm, form =>
                {
                    opened = form.Bounds;
                    form.Location = new Point(200, 150);
                    moved = ClearArea(drape).Bounds;
                    form.Size = new Size(300, 250);
                    form.Close();
                });
                Click(drape, "Resize/Move Visible Area");
                Assert.Equal(new Rectangle(100, 100, 400, 400), opened);
                Assert.Equal(new Rectangle(200, 150, 400, 400), moved);
                Click(drape, "Full Desktop Drape");
                Click(drape, "Background Drape");
                Assert.Equal(new Rectangle(200, 150, 300, 250), ClearArea(drape).Bounds);
            }
        }

        [Fact]
        public void OptionsOkAppliesAndCancelKeeps()
        {
            using (DrapeForm drape = Open())
            {
                foreach (string button in new[] { "OptionsOKButton", "OptionsCancelButton" })
                {
                    WhenOpen(form => form is OptionsForm, form =>
                    {
                        form.Controls["DrapeColorPanel"].BackColor = button == "OptionsOKButton" ? Color.Red : Color.Blue;
                        ((NumericUpDown)form.Controls["DrapeOpacityUpDown"]).Value = button == "OptionsOKButton" ? 60 : 30;
                        ((Button)form.Controls[button]).PerformClick();
                    });
                    Click(drape, "Options...");
                    Assert.Equal(Color.Red, drape.BackColor);
                    Assert.Equal(0.6, drape.Opacity);
                }
            }
        }

        [Fact]
        public void AboutShowsTheProductAndCloses()
        {
            using (DrapeForm drape = Open())
            {
                string title = null, text = null;
                WhenOpen(form => form is AboutForm, form =>
                {
                    title = form.Text;
                    text = form.Controls["ProductLabel"].Text;
                    ((Button)form.Controls["AboutOKButton"]).PerformClick();
                });
                Click(drape, "About ZenviTix");
                Assert.Equal("About ZenviTix", title);
                Assert.Equal("ZenviTix" + Environment.NewLine + "Version " + FileVersionInfo.GetVersionInfo(typeof(AboutForm).Assembly.Location).ProductVersion, text);
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is AboutForm);
            }
        }
    }
}
