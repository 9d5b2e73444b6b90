namespace Solterix.TrayBuddy.App
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.niNotify = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.notesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hiddenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autorunsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanAllDrivesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsAutorunOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsAutorunOptionEnabledDisabledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autostartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTrayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // niNotify
            // 
            this.niNotify.ContextMenuStrip = this.cmsTrayMenu;
            this.niNotify.Icon = ((System.Drawing.Icon)(resources.GetObject("niNotify.Icon")));
            this.niNotify.Text = "Tray Buddy";
            this.niNotify.Visible = true;
            this.niNotify.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.niNotify_MouseDoubleClick);
            // 
            // cmsTrayMenu
            // 
            this.cmsTrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.notesToolStripMenuItem,
            this.autorunsToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.cmsTrayMenu.Name = "cmsTrayMenu";
            this.cmsTrayMenu.Size = new System.Drawing.Size(153, 136);
            // 
            // notesToolStripMenuItem
            // 
            this.notesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.hideAllToolStripMenuItem,
            this.showAllToolStripMenuItem,
            this.hiddenToolStripMenuItem});
            this.notesToolStripMenuItem.Name = "notesToolStripMenuItem";
            this.notesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.notesToolStripMenuItem.Text = "Notes";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // hideAllToolStripMenuItem
            // 
            this.hideAllToolStripMenuItem.Name = "hideAllToolStripMenuItem";
            this.hideAllToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.hideAllToolStripMenuItem.Text = "Hide All";
            this.hideAllToolStripMenuItem.Click += new System.EventHandler(this.hideAllToolStripMenuItem_Click);
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.showAllToolStripMenuItem.Text = "Show All";
            this.showAllToolStripMenuItem.Click += new System.EventHandler(this.showAllToolStripMenuItem_Click);
            // 
            // hiddenToolStripMenuItem
            // 
            this.hiddenToolStripMenuItem.Name = "hiddenToolStripMenuItem";
            this.hiddenToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.hiddenToolStripMenuItem.Text = "Hidden";
            this.hiddenToolStripMenuItem.Visible = false;
            // 
            // autorunsToolStripMenuItem
            // 
            this.autorunsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoScanToolStripMenuItem,
            this.scanAllDrivesToolStripMenuItem,
            this.windowsAutorunOptionToolStripMenuItem});
            this.autorunsToolStripMenuItem.Name = "autorunsToolStripMenuItem";
            this.autorunsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.autorunsToolStripMenuItem.Text = "Autoruns";
            // 
            // autoScanToolStripMenuItem
            // 
            this.autoScanToolStripMenuItem.CheckOnClick = true;
            this.autoScanToolStripMenuItem.Name = "autoScanToolStripMenuItem";
            this.autoScanToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.autoScanToolStripMenuItem.Text = "Auto Scan";
            this.autoScanToolStripMenuItem.Click += new System.EventHandler(this.autoScanToolStripMenuItem_Click);
            // 
            // scanAllDrivesToolStripMenuItem
            // 
            this.scanAllDrivesToolStripMenuItem.Name = "scanAllDrivesToolStripMenuItem";
            this.scanAllDrivesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.scanAllDrivesToolStripMenuItem.Text = "Scan All Drives";
            this.scanAllDrivesToolStripMenuItem.Click += new System.EventHandler(this.scanAllDrivesToolStripMenuItem_Click);
            // 
            // windowsAutorunOptionToolStripMenuItem
            // 
            this.windowsAutorunOptionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowsAutorunOptionEnabledDisabledToolStripMenuItem});
            this.windowsAutorunOptionToolStripMenuItem.Name = "windowsAutorunOptionToolStripMenuItem";
            this.windowsAutorunOptionToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.windowsAutorunOptionToolStripMenuItem.Text = "Windows Autorun Option";
            this.windowsAutorunOptionToolStripMenuItem.DropDownOpening += new System.EventHandler(this.windowsAutorunOptionToolStripMenuItem_DropDownOpening);
            // 
            // windowsAutorunOptionEnabledDisabledToolStripMenuItem
            // 
            this.windowsAutorunOptionEnabledDisabledToolStripMenuItem.Name = "windowsAutorunOptionEnabledDisabledToolStripMenuItem";
            this.windowsAutorunOptionEnabledDisabledToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.windowsAutorunOptionEnabledDisabledToolStripMenuItem.Text = "Disable";
            this.windowsAutorunOptionEnabledDisabledToolStripMenuItem.Click += new System.EventHandler(this.windowsAutorunOptionEnabledDisabledToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autostartToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.optionsToolStripMenuItem_DropDownOpening);
            // 
            // autostartToolStripMenuItem
            // 
            this.autostartToolStripMenuItem.CheckOnClick = true;
            this.autostartToolStripMenuItem.Name = "autostartToolStripMenuItem";
            this.autostartToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.autostartToolStripMenuItem.Text = "Autostart";
            this.autostartToolStripMenuItem.Click += new System.EventHandler(this.autostartToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 267);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.Text = "TrayBuddy";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.cmsTrayMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.NotifyIcon niNotify;
        private System.Windows.Forms.ContextMenuStrip cmsTrayMenu;
        private System.Windows.Forms.ToolStripMenuItem notesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hiddenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autorunsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoScanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanAllDrivesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsAutorunOptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsAutorunOptionEnabledDisabledToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autostartToolStripMenuItem;
    }
}
