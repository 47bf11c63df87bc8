namespace FTP
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    partial class FrmFTP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFTP));
            this.MenMain = new System.Windows.Forms.MenuStrip();
            this.MenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCloseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFileLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRecentLine = new System.Windows.Forms.ToolStripSeparator();
            this.MenClear = new System.Windows.Forms.ToolStripMenuItem();
            this.MenDeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenFileLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.MenProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.MenQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSelectAllLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenInvertSelectionLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenClearFolderListLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRefreshLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEditLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenSelectAllRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.MenInvertSelectionRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.MenClearFolderListRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.MenRefreshRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.MenDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.MenView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTabfolders = new System.Windows.Forms.ToolStripMenuItem();
            this.MenSwitchLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenViewLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenEnableLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenArchiveLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenClearLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOpenLogFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenViewLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.MenFTPSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.MenOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenTileVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCascade = new System.Windows.Forms.ToolStripMenuItem();
            this.MenArrangeIcons = new System.Windows.Forms.ToolStripMenuItem();
            this.MenWindowLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenNext = new System.Windows.Forms.ToolStripMenuItem();
            this.MenPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.MenWindowLine02 = new System.Windows.Forms.ToolStripSeparator();
            this.MenAllowMultiple = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenUsage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.MenReadMe = new System.Windows.Forms.ToolStripMenuItem();
            this.MenCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenHelpLine01 = new System.Windows.Forms.ToolStripSeparator();
            this.MenInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.TabFolders = new System.Windows.Forms.TabControl();
            this.PopTabs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopTabClose = new System.Windows.Forms.ToolStripMenuItem();
            this.PopTabCopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.OpdFile = new System.Windows.Forms.OpenFileDialog();
            this.SvdFile = new System.Windows.Forms.SaveFileDialog();
            this.TlbMain = new System.Windows.Forms.ToolStrip();
            this.BtnNew = new System.Windows.Forms.ToolStripButton();
            this.BtnOpen = new System.Windows.Forms.ToolStripButton();
            this.BtnSave = new System.Windows.Forms.ToolStripButton();
            this.BtnPrint = new System.Windows.Forms.ToolStripButton();
            this.BtnSeparator01 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnUpload = new System.Windows.Forms.ToolStripButton();
            this.BtnDownload = new System.Windows.Forms.ToolStripButton();
            this.BtnDelete = new System.Windows.Forms.ToolStripButton();
            this.BtnRename = new System.Windows.Forms.ToolStripButton();
            this.BtnAddFolder = new System.Windows.Forms.ToolStripButton();
            this.BtnFTPSettings = new System.Windows.Forms.ToolStripButton();
            this.BtnSeparator02 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnProperties = new System.Windows.Forms.ToolStripButton();
            this.BtnOptions = new System.Windows.Forms.ToolStripButton();
            this.MenMain.SuspendLayout();
            this.PopTabs.SuspendLayout();
            this.TlbMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenMain
            // 
            this.MenMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenFile,
            this.MenEdit,
            this.MenView,
            this.MenWindow,
            this.MenHelp});
            this.MenMain.Location = new System.Drawing.Point(0, 0);
            this.MenMain.Name = "MenMain";
            this.MenMain.Size = new System.Drawing.Size(623, 25);
            this.MenMain.TabIndex = 0;
            this.MenMain.Text = "menuStrip1";
            // 
            // MenFile
            // 
            this.MenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenNew,
            this.MenOpen,
            this.MenSave,
            this.MenSaveAs,
            this.MenPrint,
            this.MenClose,
            this.MenCloseAll,
            this.MenFileLine01,
            this.MenRecent,
            this.MenFileLine02,
            this.MenProperties,
            this.MenQuit});
            this.MenFile.Name = "MenFile";
            this.MenFile.Size = new System.Drawing.Size(39, 21);
            this.MenFile.Text = "File";
            // 
            // MenNew
            // 
            this.MenNew.Name = "MenNew";
            this.MenNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.MenNew.Size = new System.Drawing.Size(197, 22);
            this.MenNew.Text = "New profile";
            this.MenNew.Click += new System.EventHandler(this.MenNew_Click);
            // 
            // MenOpen
            // 
            this.MenOpen.Name = "MenOpen";
            this.MenOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenOpen.Size = new System.Drawing.Size(197, 22);
            this.MenOpen.Text = "Open profile";
            this.MenOpen.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // MenSave
            // 
            this.MenSave.Name = "MenSave";
            this.MenSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenSave.Size = new System.Drawing.Size(197, 22);
            this.MenSave.Text = "Save profile";
            this.MenSave.Click += new System.EventHandler(this.MenSave_Click);
            // 
            // MenSaveAs
            // 
            this.MenSaveAs.Name = "MenSaveAs";
            this.MenSaveAs.Size = new System.Drawing.Size(197, 22);
            this.MenSaveAs.Text = "Save profile as...";
            this.MenSaveAs.Click += new System.EventHandler(this.MenSaveAs_Click);
            // 
            // MenPrint
            // 
            this.MenPrint.Name = "MenPrint";
            this.MenPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenPrint.Size = new System.Drawing.Size(197, 22);
            this.MenPrint.Text = "Print";
            this.MenPrint.Click += new System.EventHandler(this.MenPrint_Click);
            // 
            // MenClose
            // 
            this.MenClose.Name = "MenClose";
            this.MenClose.Size = new System.Drawing.Size(197, 22);
            this.MenClose.Text = "Close";
            this.MenClose.Click += new System.EventHandler(this.MenClose_Click);
            // 
            // MenCloseAll
            // 
            this.MenCloseAll.Name = "MenCloseAll";
            this.MenCloseAll.Size = new System.Drawing.Size(197, 22);
            this.MenCloseAll.Text = "Close all";
            this.MenCloseAll.Click += new System.EventHandler(this.MenCloseAll_Click);
            // 
            // MenFileLine01
            // 
            this.MenFileLine01.Name = "MenFileLine01";
            this.MenFileLine01.Size = new System.Drawing.Size(194, 6);
            // 
            // MenRecent
            // 
            this.MenRecent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenRecentLine,
            this.MenClear,
            this.MenDeactivate});
            this.MenRecent.Name = "MenRecent";
            this.MenRecent.Size = new System.Drawing.Size(197, 22);
            this.MenRecent.Text = "Recent";
            // 
            // MenRecentLine
            // 
            this.MenRecentLine.Name = "MenRecentLine";
            this.MenRecentLine.Size = new System.Drawing.Size(133, 6);
            // 
            // MenClear
            // 
            this.MenClear.Name = "MenClear";
            this.MenClear.Size = new System.Drawing.Size(136, 22);
            this.MenClear.Text = "Clear";
            this.MenClear.Click += new System.EventHandler(this.MenClear_Click);
            // 
            // MenDeactivate
            // 
            this.MenDeactivate.Name = "MenDeactivate";
            this.MenDeactivate.Size = new System.Drawing.Size(136, 22);
            this.MenDeactivate.Text = "Deactivate";
            this.MenDeactivate.Click += new System.EventHandler(this.MenDeactivate_Click);
            // 
            // MenFileLine02
            // 
            this.MenFileLine02.Name = "MenFileLine02";
            this.MenFileLine02.Size = new System.Drawing.Size(194, 6);
            // 
            // MenProperties
            // 
            this.MenProperties.Name = "MenProperties";
            this.MenProperties.Size = new System.Drawing.Size(197, 22);
            this.MenProperties.Text = "Properties";
            this.MenProperties.Click += new System.EventHandler(this.MenProperties_Click);
            // 
            // MenQuit
            // 
            this.MenQuit.Name = "MenQuit";
            this.MenQuit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MenQuit.Size = new System.Drawing.Size(197, 22);
            this.MenQuit.Text = "Quit";
            this.MenQuit.Click += new System.EventHandler(this.MenQuit_Click);
            // 
            // MenEdit
            // 
            this.MenEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenSelectAllLocal,
            this.MenInvertSelectionLocal,
            this.MenClearFolderListLocal,
            this.MenRefreshLocal,
            this.MenUpload,
            this.MenEditLine01,
            this.MenSelectAllRemote,
            this.MenInvertSelectionRemote,
            this.MenClearFolderListRemote,
            this.MenRefreshRemote,
            this.MenDownload});
            this.MenEdit.Name = "MenEdit";
            this.MenEdit.Size = new System.Drawing.Size(42, 21);
            this.MenEdit.Text = "Edit";
            // 
            // MenSelectAllLocal
            // 
            this.MenSelectAllLocal.Name = "MenSelectAllLocal";
            this.MenSelectAllLocal.Size = new System.Drawing.Size(224, 22);
            this.MenSelectAllLocal.Text = "Select all (local)";
            this.MenSelectAllLocal.Click += new System.EventHandler(this.MenSelectAllLocal_Click);
            // 
            // MenInvertSelectionLocal
            // 
            this.MenInvertSelectionLocal.Name = "MenInvertSelectionLocal";
            this.MenInvertSelectionLocal.Size = new System.Drawing.Size(224, 22);
            this.MenInvertSelectionLocal.Text = "Invert selection (local)";
            this.MenInvertSelectionLocal.Click += new System.EventHandler(this.MenInvertSelectionLocal_Click);
            // 
            // MenClearFolderListLocal
            // 
            this.MenClearFolderListLocal.Name = "MenClearFolderListLocal";
            this.MenClearFolderListLocal.Size = new System.Drawing.Size(224, 22);
            this.MenClearFolderListLocal.Text = "Clear folder list (local)";
            this.MenClearFolderListLocal.Click += new System.EventHandler(this.MenClearFolderListLocal_Click);
            // 
            // MenRefreshLocal
            // 
            this.MenRefreshLocal.Name = "MenRefreshLocal";
            this.MenRefreshLocal.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.MenRefreshLocal.Size = new System.Drawing.Size(224, 22);
            this.MenRefreshLocal.Text = "Refresh (local)";
            this.MenRefreshLocal.Click += new System.EventHandler(this.MenRefreshLocal_Click);
            // 
            // MenUpload
            // 
            this.MenUpload.Name = "MenUpload";
            this.MenUpload.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.MenUpload.Size = new System.Drawing.Size(224, 22);
            this.MenUpload.Text = "Upload";
            this.MenUpload.Click += new System.EventHandler(this.MenUpload_Click);
            // 
            // MenEditLine01
            // 
            this.MenEditLine01.Name = "MenEditLine01";
            this.MenEditLine01.Size = new System.Drawing.Size(221, 6);
            // 
            // MenSelectAllRemote
            // 
            this.MenSelectAllRemote.Name = "MenSelectAllRemote";
            this.MenSelectAllRemote.Size = new System.Drawing.Size(224, 22);
            this.MenSelectAllRemote.Text = "Select all (remote)";
            this.MenSelectAllRemote.Click += new System.EventHandler(this.MenSelectAllRemote_Click);
            // 
            // MenInvertSelectionRemote
            // 
            this.MenInvertSelectionRemote.Name = "MenInvertSelectionRemote";
            this.MenInvertSelectionRemote.Size = new System.Drawing.Size(224, 22);
            this.MenInvertSelectionRemote.Text = "Invert selection (remote)";
            this.MenInvertSelectionRemote.Click += new System.EventHandler(this.MenInvertSelectionRemote_Click);
            // 
            // MenClearFolderListRemote
            // 
            this.MenClearFolderListRemote.Name = "MenClearFolderListRemote";
            this.MenClearFolderListRemote.Size = new System.Drawing.Size(224, 22);
            this.MenClearFolderListRemote.Text = "Clear folder list (remote)";
            this.MenClearFolderListRemote.Click += new System.EventHandler(this.MenClearFolderListRemote_Click);
            // 
            // MenRefreshRemote
            // 
            this.MenRefreshRemote.Name = "MenRefreshRemote";
            this.MenRefreshRemote.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
            this.MenRefreshRemote.Size = new System.Drawing.Size(224, 22);
            this.MenRefreshRemote.Text = "Refresh (remote)";
            this.MenRefreshRemote.Click += new System.EventHandler(this.MenRefreshRemote_Click);
            // 
            // MenDownload
            // 
            this.MenDownload.Name = "MenDownload";
            this.MenDownload.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.MenDownload.Size = new System.Drawing.Size(224, 22);
            this.MenDownload.Text = "Download";
            this.MenDownload.Click += new System.EventHandler(this.MenDownload_Click);
            // 
            // MenView
            // 
            this.MenView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenTabfolders,
            this.MenSwitchLayout,
            this.MenViewLine01,
            this.MenViewLog,
            this.MenEnableLog,
            this.MenArchiveLog,
            this.MenClearLog,
            this.MenOpenLogFolder,
            this.MenViewLine02,
            this.MenFTPSettings,
            this.MenOptions,
            this.MenLanguage});
            this.MenView.Name = "MenView";
            this.MenView.Size = new System.Drawing.Size(47, 21);
            this.MenView.Text = "View";
            // 
            // MenTabfolders
            // 
            this.MenTabfolders.Checked = true;
            this.MenTabfolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenTabfolders.Name = "MenTabfolders";
            this.MenTabfolders.Size = new System.Drawing.Size(170, 22);
            this.MenTabfolders.Text = "Tabfolders";
            this.MenTabfolders.Click += new System.EventHandler(this.MenTabfolders_Click);
            // 
            // MenSwitchLayout
            // 
            this.MenSwitchLayout.Name = "MenSwitchLayout";
            this.MenSwitchLayout.Size = new System.Drawing.Size(170, 22);
            this.MenSwitchLayout.Text = "Switch layout";
            this.MenSwitchLayout.Click += new System.EventHandler(this.MenSwitchLayout_Click);
            // 
            // MenViewLine01
            // 
            this.MenViewLine01.Name = "MenViewLine01";
            this.MenViewLine01.Size = new System.Drawing.Size(167, 6);
            // 
            // MenViewLog
            // 
            this.MenViewLog.Name = "MenViewLog";
            this.MenViewLog.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.MenViewLog.Size = new System.Drawing.Size(170, 22);
            this.MenViewLog.Text = "View log";
            this.MenViewLog.Click += new System.EventHandler(this.MenViewLog_Click);
            // 
            // MenEnableLog
            // 
            this.MenEnableLog.Name = "MenEnableLog";
            this.MenEnableLog.Size = new System.Drawing.Size(170, 22);
            this.MenEnableLog.Text = "Enable log";
            this.MenEnableLog.Click += new System.EventHandler(this.MenEnableLog_Click);
            // 
            // MenArchiveLog
            // 
            this.MenArchiveLog.Name = "MenArchiveLog";
            this.MenArchiveLog.Size = new System.Drawing.Size(170, 22);
            this.MenArchiveLog.Text = "Archive log";
            this.MenArchiveLog.Click += new System.EventHandler(this.MenArchiveLog_Click);
            // 
            // MenClearLog
            // 
            this.MenClearLog.Name = "MenClearLog";
            this.MenClearLog.Size = new System.Drawing.Size(170, 22);
            this.MenClearLog.Text = "Clear log";
            this.MenClearLog.Click += new System.EventHandler(this.MenClearLog_Click);
            // 
            // MenOpenLogFolder
            // 
            this.MenOpenLogFolder.Name = "MenOpenLogFolder";
            this.MenOpenLogFolder.Size = new System.Drawing.Size(170, 22);
            this.MenOpenLogFolder.Text = "Open log folder";
            this.MenOpenLogFolder.Click += new System.EventHandler(this.MenOpenLogFolder_Click);
            // 
            // MenViewLine02
            // 
            this.MenViewLine02.Name = "MenViewLine02";
            this.MenViewLine02.Size = new System.Drawing.Size(167, 6);
            // 
            // MenFTPSettings
            // 
            this.MenFTPSettings.Name = "MenFTPSettings";
            this.MenFTPSettings.Size = new System.Drawing.Size(170, 22);
            this.MenFTPSettings.Text = "FTP settings";
            this.MenFTPSettings.Click += new System.EventHandler(this.MenFTPSettings_Click);
            // 
            // MenOptions
            // 
            this.MenOptions.Name = "MenOptions";
            this.MenOptions.Size = new System.Drawing.Size(170, 22);
            this.MenOptions.Text = "Options";
            this.MenOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // MenLanguage
            // 
            this.MenLanguage.Name = "MenLanguage";
            this.MenLanguage.Size = new System.Drawing.Size(170, 22);
            this.MenLanguage.Text = "Language";
            this.MenLanguage.Click += new System.EventHandler(this.MenLanguage_Click);
            // 
            // MenWindow
            // 
            this.MenWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenTile,
            this.MenTileVertical,
            this.MenCascade,
            this.MenArrangeIcons,
            this.MenWindowLine01,
            this.MenNext,
            this.MenPrevious,
            this.MenWindowLine02,
            this.MenAllowMultiple});
            this.MenWindow.Name = "MenWindow";
            this.MenWindow.Size = new System.Drawing.Size(67, 21);
            this.MenWindow.Text = "Window";
            // 
            // MenTile
            // 
            this.MenTile.Name = "MenTile";
            this.MenTile.Size = new System.Drawing.Size(167, 22);
            this.MenTile.Text = "Tile horizontally";
            this.MenTile.Click += new System.EventHandler(this.MenTile_Click);
            // 
            // MenTileVertical
            // 
            this.MenTileVertical.Name = "MenTileVertical";
            this.MenTileVertical.Size = new System.Drawing.Size(167, 22);
            this.MenTileVertical.Text = "Tile vertically";
            this.MenTileVertical.Click += new System.EventHandler(this.MenTileVertical_Click);
            // 
            // MenCascade
            // 
            this.MenCascade.Name = "MenCascade";
            this.MenCascade.Size = new System.Drawing.Size(167, 22);
            this.MenCascade.Text = "Cascade";
            this.MenCascade.Click += new System.EventHandler(this.MenCascade_Click);
            // 
            // MenArrangeIcons
            // 
            this.MenArrangeIcons.Name = "MenArrangeIcons";
            this.MenArrangeIcons.Size = new System.Drawing.Size(167, 22);
            this.MenArrangeIcons.Text = "Arrange icon";
            this.MenArrangeIcons.Click += new System.EventHandler(this.MenArrangeIcons_Click);
            // 
            // MenWindowLine01
            // 
            this.MenWindowLine01.Name = "MenWindowLine01";
            this.MenWindowLine01.Size = new System.Drawing.Size(164, 6);
            // 
            // MenNext
            // 
            this.MenNext.Name = "MenNext";
            this.MenNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.MenNext.Size = new System.Drawing.Size(167, 22);
            this.MenNext.Text = "Next";
            this.MenNext.Click += new System.EventHandler(this.MenNext_Click);
            // 
            // MenPrevious
            // 
            this.MenPrevious.Name = "MenPrevious";
            this.MenPrevious.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.MenPrevious.Size = new System.Drawing.Size(167, 22);
            this.MenPrevious.Text = "Previous";
            this.MenPrevious.Click += new System.EventHandler(this.MenPrevious_Click);
            // 
            // MenWindowLine02
            // 
            this.MenWindowLine02.Name = "MenWindowLine02";
            this.MenWindowLine02.Size = new System.Drawing.Size(164, 6);
            // 
            // MenAllowMultiple
            // 
            this.MenAllowMultiple.Name = "MenAllowMultiple";
            this.MenAllowMultiple.Size = new System.Drawing.Size(167, 22);
            this.MenAllowMultiple.Text = "Allow multiple";
            this.MenAllowMultiple.Click += new System.EventHandler(this.MenAllowMultiple_Click);
            // 
            // MenHelp
            // 
            this.MenHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenUsage,
            this.MenLicense,
            this.MenReadMe,
            this.MenCheckUpdate,
            this.MenHelpLine01,
            this.MenInfo});
            this.MenHelp.Name = "MenHelp";
            this.MenHelp.Size = new System.Drawing.Size(26, 21);
            this.MenHelp.Text = "?";
            // 
            // MenUsage
            // 
            this.MenUsage.Name = "MenUsage";
            this.MenUsage.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MenUsage.Size = new System.Drawing.Size(176, 22);
            this.MenUsage.Text = "Help";
            this.MenUsage.Click += new System.EventHandler(this.MenUsage_Click);
            // 
            // MenLicense
            // 
            this.MenLicense.Name = "MenLicense";
            this.MenLicense.Size = new System.Drawing.Size(176, 22);
            this.MenLicense.Text = "License";
            this.MenLicense.Click += new System.EventHandler(this.MenLicense_Click);
            // 
            // MenReadMe
            // 
            this.MenReadMe.Name = "MenReadMe";
            this.MenReadMe.Size = new System.Drawing.Size(176, 22);
            this.MenReadMe.Text = "Changes";
            this.MenReadMe.Click += new System.EventHandler(this.MenReadMe_Click);
            // 
            // MenCheckUpdate
            // 
            this.MenCheckUpdate.Name = "MenCheckUpdate";
            this.MenCheckUpdate.Size = new System.Drawing.Size(176, 22);
            this.MenCheckUpdate.Text = "Check for update";
            this.MenCheckUpdate.Click += new System.EventHandler(this.MenCheckUpdate_Click);
            // 
            // MenHelpLine01
            // 
            this.MenHelpLine01.Name = "MenHelpLine01";
            this.MenHelpLine01.Size = new System.Drawing.Size(173, 6);
            // 
            // MenInfo
            // 
            this.MenInfo.Name = "MenInfo";
            this.MenInfo.Size = new System.Drawing.Size(176, 22);
            this.MenInfo.Text = "Info";
            this.MenInfo.Click += new System.EventHandler(this.MenInfo_Click);
            // 
            // TabFolders
            // 
            this.TabFolders.AllowDrop = true;
            this.TabFolders.ContextMenuStrip = this.PopTabs;
            this.TabFolders.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabFolders.Location = new System.Drawing.Point(0, 64);
            this.TabFolders.Name = "TabFolders";
            this.TabFolders.SelectedIndex = 0;
            this.TabFolders.Size = new System.Drawing.Size(623, 33);
            this.TabFolders.TabIndex = 2;
            this.TabFolders.SelectedIndexChanged += new System.EventHandler(this.TabFolders_SelectedIndexChanged);
            this.TabFolders.DragDrop += new System.Windows.Forms.DragEventHandler(this.TabFolders_DragDrop);
            this.TabFolders.DragOver += new System.Windows.Forms.DragEventHandler(this.TabFolders_DragOver);
            this.TabFolders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabFolders_MouseDown);
            this.TabFolders.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TabFolders_MouseMove);
            // 
            // PopTabs
            // 
            this.PopTabs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopTabClose,
            this.PopTabCopyName});
            this.PopTabs.Name = "PopTabs";
            this.PopTabs.Size = new System.Drawing.Size(143, 48);
            // 
            // PopTabClose
            // 
            this.PopTabClose.Name = "PopTabClose";
            this.PopTabClose.Size = new System.Drawing.Size(142, 22);
            this.PopTabClose.Text = "Close";
            this.PopTabClose.Click += new System.EventHandler(this.MenClose_Click);
            // 
            // PopTabCopyName
            // 
            this.PopTabCopyName.Name = "PopTabCopyName";
            this.PopTabCopyName.Size = new System.Drawing.Size(142, 22);
            this.PopTabCopyName.Text = "Copy name";
            this.PopTabCopyName.Click += new System.EventHandler(this.PopTabCopyName_Click);
            // 
            // OpdFile
            // 
            this.OpdFile.Filter = "(*.aftps)|*.aftps";
            // 
            // SvdFile
            // 
            this.SvdFile.Filter = "(*.aftps)|*.aftps";
            // 
            // TlbMain
            // 
            this.TlbMain.BackgroundImage = global::FTP.Properties.Resources.img_background;
            this.TlbMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlbMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.TlbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnNew,
            this.BtnOpen,
            this.BtnSave,
            this.BtnPrint,
            this.BtnSeparator01,
            this.BtnUpload,
            this.BtnDownload,
            this.BtnDelete,
            this.BtnRename,
            this.BtnAddFolder,
            this.BtnFTPSettings,
            this.BtnSeparator02,
            this.BtnProperties,
            this.BtnOptions});
            this.TlbMain.Location = new System.Drawing.Point(0, 25);
            this.TlbMain.Name = "TlbMain";
            this.TlbMain.Size = new System.Drawing.Size(623, 39);
            this.TlbMain.TabIndex = 1;
            this.TlbMain.Text = "toolStrip1";
            // 
            // BtnNew
            // 
            this.BtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnNew.Image = global::FTP.Properties.Resources.btn_new;
            this.BtnNew.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(36, 36);
            this.BtnNew.Text = "New profile";
            this.BtnNew.Click += new System.EventHandler(this.MenNew_Click);
            // 
            // BtnOpen
            // 
            this.BtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("BtnOpen.Image")));
            this.BtnOpen.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.Size = new System.Drawing.Size(36, 36);
            this.BtnOpen.Text = "Open profile";
            this.BtnOpen.Click += new System.EventHandler(this.MenOpen_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnSave.Image = ((System.Drawing.Image)(resources.GetObject("BtnSave.Image")));
            this.BtnSave.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(36, 36);
            this.BtnSave.Text = "Save profile";
            this.BtnSave.Click += new System.EventHandler(this.MenSave_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("BtnPrint.Image")));
            this.BtnPrint.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(36, 36);
            this.BtnPrint.Text = "Print";
            this.BtnPrint.Click += new System.EventHandler(this.MenPrint_Click);
            // 
            // BtnSeparator01
            // 
            this.BtnSeparator01.Name = "BtnSeparator01";
            this.BtnSeparator01.Size = new System.Drawing.Size(6, 39);
            // 
            // BtnUpload
            // 
            this.BtnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnUpload.Image = ((System.Drawing.Image)(resources.GetObject("BtnUpload.Image")));
            this.BtnUpload.ImageTransparentColor = System.Drawing.Color.Black;
            this.BtnUpload.Name = "BtnUpload";
            this.BtnUpload.Size = new System.Drawing.Size(36, 36);
            this.BtnUpload.Text = "Upload";
            this.BtnUpload.Click += new System.EventHandler(this.MenUpload_Click);
            // 
            // BtnDownload
            // 
            this.BtnDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnDownload.Image = ((System.Drawing.Image)(resources.GetObject("BtnDownload.Image")));
            this.BtnDownload.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnDownload.Name = "BtnDownload";
            this.BtnDownload.Size = new System.Drawing.Size(36, 36);
            this.BtnDownload.Text = "Download";
            this.BtnDownload.Click += new System.EventHandler(this.MenDownload_Click);
            // 
            // BtnDelete
            // 
            this.BtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnDelete.Image = global::FTP.Properties.Resources.btn_delete;
            this.BtnDelete.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Size = new System.Drawing.Size(36, 36);
            this.BtnDelete.Text = "Delete";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // BtnRename
            // 
            this.BtnRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnRename.Image = global::FTP.Properties.Resources.btn_rename;
            this.BtnRename.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnRename.Name = "BtnRename";
            this.BtnRename.Size = new System.Drawing.Size(36, 36);
            this.BtnRename.Text = "Rename";
            this.BtnRename.Click += new System.EventHandler(this.BtnRename_Click);
            // 
            // BtnAddFolder
            // 
            this.BtnAddFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnAddFolder.Image = global::FTP.Properties.Resources.btn_new_folder;
            this.BtnAddFolder.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnAddFolder.Name = "BtnAddFolder";
            this.BtnAddFolder.Size = new System.Drawing.Size(36, 36);
            this.BtnAddFolder.Text = "Add folder";
            this.BtnAddFolder.Click += new System.EventHandler(this.BtnAddFolder_Click);
            // 
            // BtnFTPSettings
            // 
            this.BtnFTPSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnFTPSettings.Image = global::FTP.Properties.Resources.btn_ftp_options;
            this.BtnFTPSettings.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnFTPSettings.Name = "BtnFTPSettings";
            this.BtnFTPSettings.Size = new System.Drawing.Size(36, 36);
            this.BtnFTPSettings.Text = "FTP Settings";
            this.BtnFTPSettings.Click += new System.EventHandler(this.MenFTPSettings_Click);
            // 
            // BtnSeparator02
            // 
            this.BtnSeparator02.Name = "BtnSeparator02";
            this.BtnSeparator02.Size = new System.Drawing.Size(6, 39);
            // 
            // BtnProperties
            // 
            this.BtnProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnProperties.Image = global::FTP.Properties.Resources.btn_properties;
            this.BtnProperties.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnProperties.Name = "BtnProperties";
            this.BtnProperties.Size = new System.Drawing.Size(36, 36);
            this.BtnProperties.Text = "Properties";
            this.BtnProperties.Click += new System.EventHandler(this.MenProperties_Click);
            // 
            // BtnOptions
            // 
            this.BtnOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnOptions.Image = global::FTP.Properties.Resources.btn_options;
            this.BtnOptions.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.BtnOptions.Name = "BtnOptions";
            this.BtnOptions.Size = new System.Drawing.Size(36, 36);
            this.BtnOptions.Text = "Options";
            this.BtnOptions.Click += new System.EventHandler(this.MenOptions_Click);
            // 
            // FrmFTP
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(623, 364);
            this.Controls.Add(this.TabFolders);
            this.Controls.Add(this.TlbMain);
            this.Controls.Add(this.MenMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MenMain;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmFTP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FTP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFTP_FormClosing);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmFTP_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmFTP_DragEnter);
            this.MenMain.ResumeLayout(false);
            this.MenMain.PerformLayout();
            this.PopTabs.ResumeLayout(false);
            this.TlbMain.ResumeLayout(false);
            this.TlbMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MenMain;
        private System.Windows.Forms.ToolStripMenuItem MenFile;
        private System.Windows.Forms.ToolStripMenuItem MenOpen;
        private System.Windows.Forms.ToolStripMenuItem MenSave;
        private System.Windows.Forms.ToolStripMenuItem MenSaveAs;
        private System.Windows.Forms.ToolStripSeparator MenFileLine01;
        private System.Windows.Forms.ToolStripMenuItem MenRecent;
        private System.Windows.Forms.ToolStripSeparator MenRecentLine;
        private System.Windows.Forms.ToolStripMenuItem MenClear;
        private System.Windows.Forms.ToolStripMenuItem MenDeactivate;
        private System.Windows.Forms.ToolStripMenuItem MenHelp;
        private System.Windows.Forms.ToolStripMenuItem MenUsage;
        private System.Windows.Forms.ToolStripMenuItem MenLicense;
        private System.Windows.Forms.ToolStripMenuItem MenReadMe;
        private System.Windows.Forms.ToolStripMenuItem MenCheckUpdate;
        private System.Windows.Forms.ToolStripSeparator MenHelpLine01;
        private System.Windows.Forms.ToolStripMenuItem MenInfo;
        private System.Windows.Forms.ToolStripSeparator MenFileLine02;
        private System.Windows.Forms.ToolStripMenuItem MenQuit;
        private System.Windows.Forms.ToolStrip TlbMain;
        private System.Windows.Forms.TabControl TabFolders;
        private System.Windows.Forms.ToolStripButton BtnUpload;
        private System.Windows.Forms.ToolStripButton BtnDownload;
        private System.Windows.Forms.ToolStripButton BtnDelete;
        private System.Windows.Forms.ToolStripButton BtnRename;
        private System.Windows.Forms.ToolStripButton BtnAddFolder;
        private System.Windows.Forms.ToolStripSeparator BtnSeparator01;
        private System.Windows.Forms.ToolStripButton BtnProperties;
        private System.Windows.Forms.ToolStripButton BtnOptions;
        private System.Windows.Forms.ToolStripMenuItem MenWindow;
        private ToolStripMenuItem MenTile;
        private ToolStripMenuItem MenTileVertical;
        private ToolStripMenuItem MenCascade;
        private ToolStripMenuItem MenArrangeIcons;
        private ToolStripSeparator MenWindowLine01;
        private ToolStripMenuItem MenNext;
        private ToolStripMenuItem MenPrevious;
        private ToolStripSeparator MenWindowLine02;
        private ToolStripMenuItem MenAllowMultiple;
        private ToolStripMenuItem MenClose;
        private ToolStripMenuItem MenCloseAll;
        private ToolStripMenuItem MenNew;
        private ContextMenuStrip PopTabs;
        private ToolStripMenuItem PopTabClose;
        private ToolStripMenuItem MenView;
        private ToolStripMenuItem MenTabfolders;
        private ToolStripMenuItem MenSwitchLayout;
        private OpenFileDialog OpdFile;
        private SaveFileDialog SvdFile;
        private ToolStripSeparator MenViewLine01;
        private ToolStripMenuItem MenOptions;
        private ToolStripMenuItem MenLanguage;
        private ToolStripMenuItem MenEdit;
        private ToolStripMenuItem MenSelectAllLocal;
        private ToolStripMenuItem MenInvertSelectionLocal;
        private ToolStripSeparator MenEditLine01;
        private ToolStripMenuItem MenSelectAllRemote;
        private ToolStripMenuItem MenInvertSelectionRemote;
        private ToolStripMenuItem MenRefreshLocal;
        private ToolStripMenuItem MenRefreshRemote;
        private ToolStripButton BtnNew;
        private ToolStripSeparator BtnSeparator02;
        private ToolStripButton BtnOpen;
        private ToolStripButton BtnSave;
        private ToolStripMenuItem MenProperties;
        private ToolStripMenuItem MenPrint;
        private ToolStripButton BtnPrint;
        private ToolStripMenuItem MenViewLog;
        private ToolStripMenuItem MenEnableLog;
        private ToolStripMenuItem MenArchiveLog;
        private ToolStripMenuItem MenClearLog;
        private ToolStripMenuItem MenOpenLogFolder;
        private ToolStripSeparator MenViewLine02;
        private ToolStripMenuItem MenClearFolderListLocal;
        private ToolStripMenuItem MenClearFolderListRemote;
        private ToolStripMenuItem MenUpload;
        private ToolStripMenuItem MenDownload;
        private ToolStripButton BtnFTPSettings;
        private ToolStripMenuItem MenFTPSettings;
        private ToolStripMenuItem PopTabCopyName;
    }
}
