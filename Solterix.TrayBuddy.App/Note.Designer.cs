namespace Solterix.TrayBuddy.App
{
    partial class Note
    {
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
            this.txtNote = new System.Windows.Forms.TextBox();
            this.cmsNoteMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.showInTaskbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opacity100ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opacity80ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opacity60ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opacity40ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setReminderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearReminderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNoteMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNote
            // 
            this.txtNote.BackColor = System.Drawing.Color.LightYellow;
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNote.ContextMenuStrip = this.cmsNoteMenu;
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.TextChanged += new System.EventHandler(this.txtNote_TextChanged);
            // 
            // cmsNoteMenu
            // 
            this.cmsNoteMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator1,
            this.showInTaskbarToolStripMenuItem,
            this.lockedToolStripMenuItem,
            this.alwaysOnTopToolStripMenuItem,
            this.opacityToolStripMenuItem,
            this.toolStripSeparator2,
            this.setReminderToolStripMenuItem,
            this.clearReminderToolStripMenuItem});
            this.cmsNoteMenu.Name = "cmsNoteMenu";
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Text = "Rename...";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // showInTaskbarToolStripMenuItem
            // 
            this.showInTaskbarToolStripMenuItem.CheckOnClick = true;
            this.showInTaskbarToolStripMenuItem.Name = "showInTaskbarToolStripMenuItem";
            this.showInTaskbarToolStripMenuItem.Text = "Show In Taskbar";
            this.showInTaskbarToolStripMenuItem.Click += new System.EventHandler(this.showInTaskbarToolStripMenuItem_Click);
            // 
            // lockedToolStripMenuItem
            // 
            this.lockedToolStripMenuItem.CheckOnClick = true;
            this.lockedToolStripMenuItem.Name = "lockedToolStripMenuItem";
            this.lockedToolStripMenuItem.Text = "Locked";
            this.lockedToolStripMenuItem.Click += new System.EventHandler(this.lockedToolStripMenuItem_Click);
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.CheckOnClick = true;
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Text = "Always On Top";
            this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            // 
            // opacityToolStripMenuItem
            // 
            this.opacityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opacity100ToolStripMenuItem,
            this.opacity80ToolStripMenuItem,
            this.opacity60ToolStripMenuItem,
            this.opacity40ToolStripMenuItem});
            this.opacityToolStripMenuItem.Name = "opacityToolStripMenuItem";
            this.opacityToolStripMenuItem.Text = "Opacity";
            // 
            // opacity100ToolStripMenuItem
            // 
            this.opacity100ToolStripMenuItem.Checked = true;
            this.opacity100ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.opacity100ToolStripMenuItem.Name = "opacity100ToolStripMenuItem";
            this.opacity100ToolStripMenuItem.Text = "100%";
            this.opacity100ToolStripMenuItem.Click += new System.EventHandler(this.opacityPercentToolStripMenuItem_Click);
            // 
            // opacity80ToolStripMenuItem
            // 
            this.opacity80ToolStripMenuItem.Name = "opacity80ToolStripMenuItem";
            this.opacity80ToolStripMenuItem.Text = "80%";
            this.opacity80ToolStripMenuItem.Click += new System.EventHandler(this.opacityPercentToolStripMenuItem_Click);
            // 
            // opacity60ToolStripMenuItem
            // 
            this.opacity60ToolStripMenuItem.Name = "opacity60ToolStripMenuItem";
            this.opacity60ToolStripMenuItem.Text = "60%";
            this.opacity60ToolStripMenuItem.Click += new System.EventHandler(this.opacityPercentToolStripMenuItem_Click);
            // 
            // opacity40ToolStripMenuItem
            // 
            this.opacity40ToolStripMenuItem.Name = "opacity40ToolStripMenuItem";
            this.opacity40ToolStripMenuItem.Text = "40%";
            this.opacity40ToolStripMenuItem.Click += new System.EventHandler(this.opacityPercentToolStripMenuItem_Click);
            // 
            // setReminderToolStripMenuItem
            // 
            this.setReminderToolStripMenuItem.Name = "setReminderToolStripMenuItem";
            this.setReminderToolStripMenuItem.Text = "Set Reminder...";
            this.setReminderToolStripMenuItem.Click += new System.EventHandler(this.setReminderToolStripMenuItem_Click);
            // 
            // clearReminderToolStripMenuItem
            // 
            this.clearReminderToolStripMenuItem.Name = "clearReminderToolStripMenuItem";
            this.clearReminderToolStripMenuItem.Text = "Clear Reminder";
            this.clearReminderToolStripMenuItem.Click += new System.EventHandler(this.clearReminderToolStripMenuItem_Click);
            // 
            // Note
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.ClientSize = new System.Drawing.Size(200, 180);
            this.ContextMenuStrip = this.cmsNoteMenu;
            this.Controls.Add(this.txtNote);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Note";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Note_FormClosing);
            this.LocationChanged += new System.EventHandler(this.Note_BoundsChanged);
            this.SizeChanged += new System.EventHandler(this.Note_BoundsChanged);
            this.cmsNoteMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.ContextMenuStrip cmsNoteMenu;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem showInTaskbarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opacityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opacity100ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opacity80ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opacity60ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opacity40ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem setReminderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearReminderToolStripMenuItem;
    }
}
