/*
 * Shows a borderless, coloured form over the primary screen, and a black picture box punches a
 * see-through hole in it. The constructor chooses the mode from the first command-line switch.
 * Load then applies the mode through DrapeType, which resizes the form, hides or shows the taskbar
 * and syncs the menu checks. Colour and opacity are read from two ini files at load and written
 * back at close. The four startupTransparent fields hold the hole's bounds, so they survive
 * switches between modes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace ZenviTix
{
    public class DrapeForm : Form
    {
        #region Class constructors
        public DrapeForm()
        {
            InitializeComponent();
            _drapeType = DrapeTypes.FullDesktop;
            // Only the first argument is examined, and an unrecognised switch leaves the form in
            // FullDesktop mode.
            if (Environment.GetCommandLineArgs().Length > 1)
            {
                switch (Environment.GetCommandLineArgs()[1])
                {
                    case "-backgrounddrape":
                        _drapeType = DrapeTypes.Background;
                        Point mousePos = Cursor.Position;
                        // The hole starts over the window under the mouse at launch. If no
                        // rectangle is found, the defaults of 100, 100, 400 and 400 stay in place.
                        DesktopDrapeTools.GetControlUnderCursorRect(mousePos.X, mousePos.Y, ref startupTransparentLeft, ref startupTransparentTop, ref startupTransparentWidth, ref startupTransparentHeight);
                        break;
                    case "-fullscreen":
                        _drapeType = DrapeTypes.FullScreen;
                        break;
                }                
            }
        }
        #endregion Class constructors

        #region Class properties
        private enum SettingsFileLocations
        {
            ExecutableFolder,
            ApplicationData
        }
        /// <summary>
        /// The setter is the single place where a mode takes effect, and it is re-run at Load so
        /// that the constructor's choice reaches the controls and the taskbar.
        /// </summary>
        public DrapeTypes DrapeType
        {
            get
            {
                return _drapeType;
            }
            set
            {
                _drapeType = value;
                TransparentArea.Visible = (_drapeType == DrapeTypes.Background);
                DrapeSetTopMost();
                if (_drapeType != DrapeTypes.FullDesktop)
                {
                    // Background and FullScreen both cover the whole primary screen, including the
                    // taskbar area, so the taskbar is hidden before the form is maximized.
                    Bounds = Screen.PrimaryScreen.Bounds;
                    DesktopDrapeTools.ShowOrHideTaskbar(false);
                    WindowState = FormWindowState.Maximized;
                }
                else
                {
                    // The window state returns to Normal before the bounds are set, so the form
                    // sits on the working area with the taskbar left visible.
                    WindowState = FormWindowState.Normal;
                    Bounds = Screen.PrimaryScreen.WorkingArea;
                    DesktopDrapeTools.ShowOrHideTaskbar(true);
                }
                ResizeMoveMenuItem.Enabled = _drapeType == DrapeTypes.Background;

                BackgroundDrapeMenuItem.Checked = _drapeType == DrapeTypes.Background;
                FullDesktopDrapeMenuItem.Checked = _drapeType == DrapeTypes.FullDesktop;
                FullScreenDrapeMenuItem.Checked = _drapeType == DrapeTypes.FullScreen;

                // Re-entering Background mode restores the last stored hole bounds instead of the
                // designer's layout.
                if (_drapeType == DrapeTypes.Background)
                {
                    TransparentArea.SetBounds(startupTransparentLeft, startupTransparentTop, startupTransparentWidth, startupTransparentHeight);
                }
            }
        }
        #endregion Class properties

        #region Class methods
        /// <summary>
        /// Only Background mode stays on top, which keeps the hole framing other windows. The full
        /// modes can fall behind.
        /// </summary>
        public void DrapeSetTopMost()
        {
            TopMost = _drapeType == DrapeTypes.Background;
        }

        /// <summary>
        /// The new bounds are stored as well as applied, so a later switch back to Background mode
        /// reuses them.
        /// </summary>
        public void MoveResizeTransparentArea(int newLeft, int newTop, int newWidth, int newHeight)
        {
            startupTransparentLeft = newLeft;
            startupTransparentTop = newTop;
            startupTransparentWidth = newWidth;
            startupTransparentHeight = newHeight;
            TransparentArea.SetBounds(newLeft, newTop, newWidth, newHeight);
        }
        #endregion Class methods

        #region Class data
        /// <summary>
        /// These are the fallback hole bounds when the startup window can't be measured, and they
        /// are overwritten by MoveResizeTransparentArea.
        /// </summary>
        private int startupTransparentLeft = 100;
        private int startupTransparentTop = 100;
        private int startupTransparentWidth = 400;
        private int startupTransparentHeight = 400;
        private DrapeTypes _drapeType = DrapeTypes.FullDesktop;
        private ResizeDrapeForm theResizeDrapeForm;
        #endregion Class Data

        #region Control events
        private void DrapeForm_Load(object sender, EventArgs e)
        {
            // Assigning the field back through the property runs all of the mode side effects now
            // that the controls exist.
            DrapeType = _drapeType;
            try
            {
                // The executable-folder file is read second, so any values it holds override those
                // from the application data file. An exception in the first read skips the second.
                ReadAppSettings(GetSettingsFile(SettingsFileLocations.ApplicationData));
                ReadAppSettings(GetSettingsFile(SettingsFileLocations.ExecutableFolder));
            }
            catch (Exception ex)
            {
                ShowErrorMessage("Unable to load program configuration", ex.Message);
            }
        }
        private void DrapeForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        private void ResizeMoveMenuItem_Click(object sender, EventArgs e)
        {
            if (DrapeType == DrapeTypes.Background)
            {
                // This handler also runs on a double-click of the form, and it does nothing
                // outside Background mode. A new dialog is created at the hole's bounds and
                // disposed after it closes.
                theResizeDrapeForm = new ResizeDrapeForm();
                theResizeDrapeForm.SetBounds(TransparentArea.Left, TransparentArea.Top, TransparentArea.Width, TransparentArea.Height);
                theResizeDrapeForm.ShowDialog(this);
                theResizeDrapeForm.Dispose();
            }
        }
        private void BackgroundDrapeMenuItem_Click(object sender, EventArgs e)
        {
            DrapeType = DrapeTypes.Background;
        }
        private void FullDesktopDrapeMenuItem_Click(object sender, EventArgs e)
        {
            DrapeType = DrapeTypes.FullDesktop;
        }
        private void FullScreenDrapeMenuItem_Click(object sender, EventArgs e)
        {
            DrapeType = DrapeTypes.FullScreen;
        }
        private void OptionsMenuItem_Click(object sender, EventArgs e)
        {
            OptionsForm theOptionsForm = new OptionsForm();
            theOptionsForm.NewDrapeColor = BackColor;
            // Opacity runs from 0 to 1 and the dialog works in percent, so 0.75 becomes 75 and
            // then 75 / 100.0 = 0.75 again. The cast truncates, so 0.759 becomes 75.
            theOptionsForm.NewDrapeOpacityPercent = (int)(Opacity * 100.0);
            theOptionsForm.ShowDialog(this);
            BackColor = theOptionsForm.NewDrapeColor;
            Opacity = theOptionsForm.NewDrapeOpacityPercent / 100.0;
            theOptionsForm.Dispose();
        }     
        private void OnlineHelpMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"http://www.help-site.example/desktop-drape-help/");
        }  
        private void AboutMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm theAboutForm = new AboutForm();
            theAboutForm.ShowDialog();
            theAboutForm.Dispose();
        }
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void DrapeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The taskbar is shown again in every mode, because Background and FullScreen hid it.
            DesktopDrapeTools.ShowOrHideTaskbar(true);
            try
            {
                // Both files are written in turn, and a failure in the first skips the second.
                WriteAppSettings(GetSettingsFile(SettingsFileLocations.ExecutableFolder));
                WriteAppSettings(GetSettingsFile(SettingsFileLocations.ApplicationData));
            }
            catch (Exception ex)
            {
                ShowErrorMessage("Unable to save program configuration", ex.Message);
            }
        }
        #endregion Control events

        #region Support methods
        private string GetSettingsFile(SettingsFileLocations fileLocation)
        {
            // Both locations use the executable's base name with an .ini extension. The second one
            // sits in a subfolder of the roaming application data folder.
            string iniFilename = Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini";
            switch (fileLocation)
            {
                case SettingsFileLocations.ExecutableFolder:
                    return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), iniFilename);
                case SettingsFileLocations.ApplicationData:
                    return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), @"Gardavex\ZenviTix\" + iniFilename);
                default:
                    return string.Empty;
            }
        }
        private void ReadAppSettings(string settingsFile)
        {
            if (File.Exists(settingsFile))
            {
                string[] appSettings = File.ReadAllLines(settingsFile);
                if (appSettings.Length > 0)
                {
                    // The value is the text after the first '='. A line without '=' gives IndexOf
                    // -1, so Substring(0) uses the whole line. Line one holds the colour and line
                    // two the opacity.
                    string colorSetting = appSettings[0].Substring(appSettings[0].IndexOf('=') + 1);
                    BackColor = ColorTranslator.FromHtml(colorSetting);
                }
                if (appSettings.Length > 1)
                {
                    string opacitySetting = appSettings[1].Substring(appSettings[1].IndexOf('=') + 1);
                    Opacity = Convert.ToDouble(opacitySetting);
                }
            }
        }
        private void WriteAppSettings(string settingsFile)
        {
            // Only an existing settings file is overwritten, and nothing here creates one.
            if (File.Exists(settingsFile))
            {
                File.WriteAllText(settingsFile,							     
								"drapecolor=" + ColorTranslator.ToHtml(BackColor) + Environment.NewLine +
                                "drapeopacity=" + Opacity.ToString() + Environment.NewLine);
            } 
        }
        private void ShowErrorMessage(string caption, string message)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion Support methods

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrapeForm));
            this.DrapeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ResizeMoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BackgroundDrapeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FullDesktopDrapeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FullScreenDrapeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.OptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.OnlineHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TransparentArea = new System.Windows.Forms.PictureBox();
            this.DrapeContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TransparentArea)).BeginInit();
            this.SuspendLayout();
            // 
            // DrapeContextMenu
            // 
            this.DrapeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResizeMoveMenuItem,
            this.toolStripSeparator1,
            this.BackgroundDrapeMenuItem,
            this.FullDesktopDrapeMenuItem,
            this.FullScreenDrapeMenuItem,
            this.toolStripSeparator2,
            this.OptionsMenuItem,
            this.toolStripSeparator3,
            this.OnlineHelpMenuItem,
            this.AboutMenuItem,
            this.toolStripSeparator4,
            this.ExitMenuItem});
            this.DrapeContextMenu.Name = "DrapeContextMenu";
            this.DrapeContextMenu.Size = new System.Drawing.Size(297, 220);
            // 
            // ResizeMoveMenuItem
            // 
            this.ResizeMoveMenuItem.Name = "ResizeMoveMenuItem";
            this.ResizeMoveMenuItem.Size = new System.Drawing.Size(296, 24);
            this.ResizeMoveMenuItem.Text = "Resize/Move Visible Area";
            this.ResizeMoveMenuItem.Click += new System.EventHandler(this.ResizeMoveMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(293, 6);
            // 
            // BackgroundDrapeMenuItem
            // 
            this.BackgroundDrapeMenuItem.Name = "BackgroundDrapeMenuItem";
            this.BackgroundDrapeMenuItem.Size = new System.Drawing.Size(296, 24);
            this.BackgroundDrapeMenuItem.Text = "Background Drape";
            this.BackgroundDrapeMenuItem.Click += new System.EventHandler(this.BackgroundDrapeMenuItem_Click);
            // 
            // FullDesktopDrapeMenuItem
            // 
            this.FullDesktopDrapeMenuItem.Name = "FullDesktopDrapeMenuItem";
            this.FullDesktopDrapeMenuItem.Size = new System.Drawing.Size(296, 24);
            this.FullDesktopDrapeMenuItem.Text = "Full Desktop Drape";
            this.FullDesktopDrapeMenuItem.Click += new System.EventHandler(this.FullDesktopDrapeMenuItem_Click);
            // 
            // FullScreenDrapeMenuItem
            // 
            this.FullScreenDrapeMenuItem.Name = "FullScreenDrapeMenuItem";
            this.FullScreenDrapeMenuItem.Size = new System.Drawing.Size(296, 24);
            this.FullScreenDrapeMenuItem.Text = "Full Screen Drape";
            this.FullScreenDrapeMenuItem.Click += new System.EventHandler(this.FullScreenDrapeMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(293, 6);
            // 
            // OptionsMenuItem
            // 
            this.OptionsMenuItem.Name = "OptionsMenuItem";
            this.OptionsMenuItem.Size = new System.Drawing.Size(296, 24);
            this.OptionsMenuItem.Text = "Options...";
            this.OptionsMenuItem.Click += new System.EventHandler(this.OptionsMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(293, 6);
            // 
            // OnlineHelpMenuItem
            // 
            this.OnlineHelpMenuItem.Name = "OnlineHelpMenuItem";
            this.OnlineHelpMenuItem.Size = new System.Drawing.Size(296, 24);
            this.OnlineHelpMenuItem.Text = "Online Help";
            this.OnlineHelpMenuItem.Click += new System.EventHandler(this.OnlineHelpMenuItem_Click);
            // 
            // AboutMenuItem
            // 
            this.AboutMenuItem.Name = "AboutMenuItem";
            this.AboutMenuItem.Size = new System.Drawing.Size(296, 24);
            this.AboutMenuItem.Text = "About ZenviTix";
            this.AboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(293, 6);
            // 
            // ExitMenuItem
            // 
            this.ExitMenuItem.Name = "ExitMenuItem";
            this.ExitMenuItem.Size = new System.Drawing.Size(296, 24);
            this.ExitMenuItem.Text = "Exit";
            this.ExitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // TransparentArea
            // 
            this.TransparentArea.BackColor = System.Drawing.Color.Black;
            this.TransparentArea.Location = new System.Drawing.Point(45, 32);
            this.TransparentArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TransparentArea.Name = "TransparentArea";
            this.TransparentArea.Size = new System.Drawing.Size(207, 219);
            this.TransparentArea.TabIndex = 1;
            this.TransparentArea.TabStop = false;
            // 
            // DrapeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(1)))));
            this.ClientSize = new System.Drawing.Size(525, 314);
            this.ContextMenuStrip = this.DrapeContextMenu;
            this.Controls.Add(this.TransparentArea);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DrapeForm";
            this.Text = "ZenviTix";
            this.TransparencyKey = System.Drawing.Color.Black;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DrapeForm_FormClosed);
            this.DoubleClick += new System.EventHandler(this.ResizeMoveMenuItem_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DrapeForm_KeyDown);
            this.Load += new System.EventHandler(this.DrapeForm_Load);
            this.DrapeContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TransparentArea)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ContextMenuStrip DrapeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ResizeMoveMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem BackgroundDrapeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FullDesktopDrapeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FullScreenDrapeMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem OptionsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem OnlineHelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ExitMenuItem;
        /// <summary>
        /// Its black fill matches the form's TransparencyKey, so this box is shown as a see-through
        /// hole. The form's default BackColor is near-black but not the key colour, so the drape
        /// itself stays drawn.
        /// </summary>
        private System.Windows.Forms.PictureBox TransparentArea;
        #endregion Component Designer generated code
    }
}
