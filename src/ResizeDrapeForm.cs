using System;
using System.Windows.Forms;

namespace ZenviTix
{
    public class ResizeDrapeForm : Form
    {
        #region Class constructors
        public ResizeDrapeForm()
        {
            InitializeComponent();
        }
        #endregion Class constructors

        #region Control events
        /// <summary>
        /// The clear area follows the window; before the dialog is shown it has no owner yet.
        /// </summary>
        private void ResizeDrapeForm_MoveResize(object sender, EventArgs e)
        {
            DrapeForm theDrapeForm = Owner as DrapeForm;
            if (theDrapeForm != null)
            {
                theDrapeForm.MoveResizeTransparentArea(Left, Top, Width, Height);
            }
        }
        #endregion Control events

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
            this.ResizeMoveLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ResizeMoveLabel
            // 
            this.ResizeMoveLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResizeMoveLabel.Name = "ResizeMoveLabel";
            this.ResizeMoveLabel.Text = "Move and resize this window over the area to keep visible, then close it.";
            this.ResizeMoveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ResizeDrapeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.ResizeMoveLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResizeDrapeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Resize/Move Visible Area";
            this.Move += new System.EventHandler(this.ResizeDrapeForm_MoveResize);
            this.Resize += new System.EventHandler(this.ResizeDrapeForm_MoveResize);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label ResizeMoveLabel;
        #endregion Component Designer generated code
    }
}
