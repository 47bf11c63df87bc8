/*
 * Main MDI window of an FTP client: it holds the menu, toolbar and a strip of tabs, and passes
 * most commands on to the active FrmChild through PerformAction. DialogInit runs once from the
 * constructor. It loads options, language and window position and fills the recent list, then
 * opens children from command-line arguments, or one empty child if none were opened.
 * CreateMDIChild is the common path for new, open, recent and dropped files: it either makes a new
 * child with its own TabPage or reuses the active child when multiple windows are off. Tab
 * selection, next/previous and drag reordering all find children through TabPage.Tag. On closing,
 * the recent list and window state are written back to m_tOptions and saved to the ini file.
 */
namespace FTP
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class FrmFTP : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared settings object, passed by reference to children and the options and language
        /// dialogs, so changes made there are seen here.
        /// </summary>
        public ClassOptions m_tOptions;
        /// <summary>
        /// Language table used for every localized text in this form, and handed on to children and
        /// dialogs.
        /// </summary>
        public ClassInit m_tLanguage;
        /// <summary>
        /// Mouse position in tab-strip client coordinates where the last button press happened;
        /// reset to Point.Empty after a drag finishes.
        /// </summary>
        private System.Drawing.Point m_tTabDragStartPosition = System.Drawing.Point.Empty;
        /// <summary>
        /// Tab that was selected at mouse-down; TabFolders_DragDrop uses it as the tab being moved.
        /// </summary>
        private System.Windows.Forms.TabPage m_tTabDragSource;
        /// <summary>
        /// Tab under the cursor at the last DragOver event, used as the drop target; it can be null
        /// when the cursor left the tabs.
        /// </summary>
        private System.Windows.Forms.TabPage m_tTabDragDest;
        /// <summary>
        /// Localized confirmation text shown before the log is cleared; filled by SetLanguage.
        /// </summary>
        public string m_sMSureToDeleteLog;
        /// <summary>
        /// Passed to the window-position object when the form closes; in this class it is only ever
        /// set to false.
        /// </summary>
        private bool m_bWasMaximized;
        /// <summary>
        /// While true, TabFolders_SelectedIndexChanged ignores selection changes; set around the
        /// programmatic reselect during a tab drop.
        /// </summary>
        private bool m_bNoTabIndexUpdate;
        public bool m_bTerminateAll;
        /// <summary>
        /// When false, FrmFTP_FormClosing cancels every close request before anything is saved.
        /// </summary>
        public bool m_bTerminateAllowed;

        /// <summary>
        /// Component setup must run first because DialogInit touches designer controls. The options
        /// object must exist before the language table is built from its internal charset.
        /// </summary>
        public FrmFTP()
        {
            this.InitializeComponent();
            m_tOptions = new ClassOptions();
            m_tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            m_bWasMaximized = false;
            m_bTerminateAll = false;
            m_bTerminateAllowed = true;
            m_bNoTabIndexUpdate = false;

            // Do program init
            DialogInit();
        }

        /// <summary>
        /// Startup sequence. Paths are derived from the home and app folders first, then the ini
        /// file is loaded. Language, window position, recent list and menu check marks are applied
        /// after it, because they depend on loaded values. Finally the children are created.
        /// </summary>
        private void DialogInit()
        {
            bool bCreatedChild;
            string sArg;

            bCreatedChild = false;
            sArg = "";

            // Must run before the license, readme and language paths below, which are built from
            // m_sHomeBase.
            m_tOptions.InitHomeFolders(true);

            // Check if license file available
            m_tOptions.m_sLicenseFile = m_tOptions.m_sHomeBase + ClassOptions.FTP_LICENSE_FILE;
            m_tOptions.m_sReadMeFile = m_tOptions.m_sHomeBase + ClassOptions.FTP_README_FILE;

            // The License and Changes menu items are hidden when their files are missing at
            // startup, so their click handlers only ever start existing files.
            if (!File.Exists(m_tOptions.m_sLicenseFile))
            {
                MenLicense.Visible = false;
            }
            if (!File.Exists(m_tOptions.m_sReadMeFile))
            {
                MenReadMe.Visible = false;
            }

            // Check log folder
            m_tOptions.m_sLogFile = m_tOptions.m_sAppDir + m_tOptions.m_sPathSeparator + ClassOptions.FTP_LOGPATH + m_tOptions.m_sPathSeparator;
            // If the log folder cannot be checked or created, logging falls back to the
            // application folder itself.
            try
            {
                if (!Directory.Exists(m_tOptions.m_sLogFile))
                {
                    Directory.CreateDirectory(m_tOptions.m_sLogFile);
                }
            }
            catch (Exception)
            {
                m_tOptions.m_sLogFile = m_tOptions.m_sAppDir;
            }

            // Check and init log file
            m_tOptions.m_sLogFile += ClassOptions.FTP_LOGFILE;
            // m_sLogFile now holds the folder plus the log file name, whichever folder was chosen
            // above.
            m_tOptions.InitLogFile();

            // Load option settings
            m_tOptions.m_sIniFile = m_tOptions.m_sAppDir + ClassOptions.FTP_FILE;
            // Settings must be loaded before anything below reads charset, language, fonts, flags
            // or the recent list.
            m_tOptions.LoadIniFile(m_tOptions.m_sIniFile);

            // Set language
            m_tLanguage.SetCharset(m_tOptions.m_sCharsetInternal);
            // Passing the stored language name makes it the default to match; an empty name makes
            // SetLanguageMenu fall back to the languages file's own default entry.
            SetLanguageMenu(m_tOptions.m_sLanguageName);

            // Set to last known position
            m_tOptions.m_tWindowPos.SetToForm(this);

            // Initialize most recently used list
            for (int i = 0; i < ClassOptions.FTP_MAX_RECENT; i++)
            {
                // This loop runs before MenDeactivate.Checked is restored, so AddRecent sees the
                // designer default (unchecked) and loads the saved entries. With bOnTop false and
                // three fixed items, the first entry goes to index 0 and each later one just above
                // the separator. Saved order is therefore kept: files A, B give A, B, separator,
                // Clear, Deactivate.
                AddRecent(m_tOptions.m_saRecentFiles[i], false);
            }

            //
            // Objects handling
            //

            MenDeactivate.Checked = m_tOptions.m_bDeactivateRecent;
            MenEnableLog.Checked = m_tOptions.m_bEnableLog;
            MenArchiveLog.Checked = m_tOptions.m_bArchiveLog;
            MenAllowMultiple.Checked = m_tOptions.m_bAllowMultipleWindows;

            // Check tabfolders
            if (!m_tOptions.m_bShowTabfolders)
            {
                // The designer starts Tabfolders checked, so calling the toggle once unchecks it
                // and hides the tab strip.
                MenTabfolders_Click(null, null);
            }

            // Font
            if (!m_tOptions.m_bUseBuildInFont)
            {
                // The form font is replaced only when the built-in font is not used: either the
                // system icon-title font, or a font built from the stored name and size.
                // CreateFont is given the icon-title font as its fallback. Only in this branch is
                // the chosen font stored back into the options.
                if (!m_tOptions.m_bUseFontSettings)
                {
                    Font = System.Drawing.SystemFonts.IconTitleFont;
                }
                else
                {
                    Font = m_tOptions.CreateFont(m_tOptions.m_sFontName, m_tOptions.m_fFontSize, System.Drawing.SystemFonts.IconTitleFont);
                }
                m_tOptions.m_tFont = base.Font;
            }
            // Menus always use the system menu font, whatever form font was chosen above.
            MenMain.Font = System.Drawing.SystemFonts.MenuFont;
            PopTabs.Font = MenMain.Font;

            // DPI settings
            if (m_tOptions.IsNonWindowsSystem())
            {
                // The tab strip is given a taller base height of 36 on non-Windows systems and 30
                // otherwise, scaled for DPI by CalcDPIValue.
                TabFolders.Height = m_tOptions.CalcDPIValue(36);
            }
            else
            {
                TabFolders.Height = m_tOptions.CalcDPIValue(30);
            }
            // AutoSize is switched off so the DPI-scaled height and icon size can be applied, then
            // switched back on.
            TlbMain.AutoSize = false;
            TlbMain.Height = m_tOptions.CalcDPIValue(39);

            // IconSize
            TlbMain.ImageScalingSize = new Size(m_tOptions.CalcDPIValue(32), m_tOptions.CalcDPIValue(32));
            TlbMain.AutoSize = true;

            // Scan for arguments from commandline
            try
            {
                // Arguments start at index 1, so the first element is skipped. A folder opens a
                // new empty child listing that folder. An existing file with the profile extension
                // (compared in lower case) is opened as a profile. Other arguments are ignored.
                if (m_tOptions.m_saArgs.Length > 1)
                {
                    for (int i = 1; i < m_tOptions.m_saArgs.Length; i++)
                    {
                        sArg = m_tOptions.m_saArgs[i];
                        if (Directory.Exists(sArg))
                        {
                            bCreatedChild = true;
                            FrmChild tChild = CreateMDIChild("");
                            tChild.ListFolderContent(sArg);
                            tChild.PerformAction(FrmChild.ActionType.UpdateTitles);
                        }
                        if (File.Exists(sArg) && Path.GetExtension(sArg).ToLower() == ClassOptions.FTP_EXTENSION)
                        {
                            bCreatedChild = true;
                            CreateMDIChild(sArg);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while handling arguments makes the code create an empty child
                // below as well, even if some children were already opened.
                bCreatedChild = false;
            }

            // Finally create new empty document
            if (!bCreatedChild)
            {
                CreateMDIChild("").PerformAction(FrmChild.ActionType.UpdateTitles);
            }
        }

        /// <summary>
        /// Pushes changed settings to every open child by sending UpdateSettings to each in
        /// MdiChildren order.
        /// </summary>
        private void ApplySettings()
        {
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                ((FrmChild)MdiChildren[i]).PerformAction(FrmChild.ActionType.UpdateSettings);
            }
        }

        /// <summary>
        /// Saves state when the main window closes. Recent files are copied from the menu, not from
        /// any separate list, so the menu order becomes the stored order. Temporary files are
        /// deleted last.
        /// </summary>
        private void FrmFTP_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_bTerminateAllowed)
            {
                e.Cancel = true;
                return;
            }

            // Save options not included in IniFile
            if (m_tOptions.m_bNoIniLanguageName)
            {
                // With m_bNoIniLanguageName set, the language file path is blanked before the
                // settings are saved.
                m_tOptions.m_sLanguageFile = "";
            }

            // Save settings to object
            m_tOptions.m_tWindowPos.GetFromForm(this, m_bWasMaximized);
            m_tOptions.m_bDeactivateRecent = MenDeactivate.Checked;

            // All slots are cleared first so entries removed from the menu do not survive from an
            // earlier session.
            for (int i = 0; i < ClassOptions.FTP_MAX_RECENT; i++)
            {
                m_tOptions.m_saRecentFiles[i] = "";
            }

            for (int i = 0; i < MenRecent.DropDownItems.Count; i++)
            {
                // Copying stops at the separator, at the first item without a Tag, or when
                // FTP_MAX_RECENT slots are filled. For example, with two files above the
                // separator, slots 0 and 1 are filled and the rest stay empty.
                if (MenRecent.DropDownItems[i] == MenRecentLine || MenRecent.DropDownItems[i].Tag == null || i >= ClassOptions.FTP_MAX_RECENT)
                {
                    break;
                }
                m_tOptions.m_saRecentFiles[i] = MenRecent.DropDownItems[i].Tag.ToString();
            }

            // Save settings to ini file
            m_tOptions.SaveIniFile(m_tOptions.m_sIniFile);

            // Clean temporary files
            m_tOptions.DeleteAllTempFiles();
        }

        private void FrmFTP_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts any drag over the form as a copy; filtering happens only on drop.
            e.Effect = DragDropEffects.Copy;
        }

        public void FrmFTP_DragDrop(object sender, DragEventArgs e)
        {
            // Only file-list drops are handled; other data formats give null and are ignored.
            string[] sFiles = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (sFiles == null)
            {
                return;
            }

            // Each dropped profile goes through CreateMDIChild. With multiple windows off, each
            // one is loaded in turn into the active child.
            foreach (string sFilename in sFiles)
            {
                // Open only our document type
                if (Path.GetExtension(sFilename).ToLower() == ClassOptions.FTP_EXTENSION && File.Exists(sFilename))
                {
                    CreateMDIChild(sFilename);
                }
            }
        }

        private void MenNew_Click(object sender, System.EventArgs e)
        {
            // An empty file name makes CreateMDIChild start a blank profile.
            CreateMDIChild("");
        }

        private void MenOpen_Click(object sender, System.EventArgs e)
        {
            if (OpdFile.ShowDialog() == DialogResult.OK)
            {
                CreateMDIChild(OpdFile.FileName);
            }
        }

        /// <summary>
        /// Saves the active child to its current file. If that file does not exist on disk (for
        /// example a new profile), it falls through to Save As. The file is moved to the top of the
        /// recent list only when saving succeeds.
        /// </summary>
        private void MenSave_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                if (File.Exists(tChild.m_sFileName))
                {
                    // Save changes to original file
                    if (tChild.SaveFTPFile(tChild.m_sFileName))
                    {
                        AddRecent(tChild.m_sFileName, true);
                    }
                }
                else
                {
                    // No original file exists - create a new one
                    MenSaveAs_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Asks for a target name and saves the active child there. The new name is put at the top
        /// of the recent list only if SaveFTPFile reports success.
        /// </summary>
        private void MenSaveAs_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                if (SvdFile.ShowDialog() == DialogResult.OK)
                {
                    if (tChild.SaveFTPFile(SvdFile.FileName))
                    {
                        AddRecent(SvdFile.FileName, true);
                    }
                }
            }
        }

        private void MenPrint_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.Print);
            }
        }

        private void MenClose_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.Close();
            }
        }

        private void MenCloseAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < MdiChildren.Length; i--, i++)
            {
                ((FrmChild)MdiChildren[i]).Close();
            }
        }

        /// <summary>
        /// Shared click handler for every recent-file item; the full path is read from the item's
        /// Tag. Missing files are skipped, and any exception, for example from a null Tag, is
        /// swallowed.
        /// </summary>
        private void MenRecent_Click(object sender, System.EventArgs e)
        {
            string sFilename = "";

            try
            {
                sFilename = ((ToolStripMenuItem)sender).Tag.ToString();
                if (sFilename != "" && File.Exists(sFilename))
                {
                    CreateMDIChild(sFilename);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds or moves a file in the Recent submenu. The last three items are always the
        /// separator, Clear and Deactivate. Nothing is added while Deactivate is checked or when
        /// the name is null or empty.
        /// </summary>
        private void AddRecent(string sFileName, bool bOnTop)
        {
            if (MenDeactivate.Checked || sFileName == null || sFileName == "")
            {
                return;
            }

            // Check if existing
            ToolStripMenuItem tMenu = new ToolStripMenuItem
            {
                Text = Path.GetFileName(sFileName),
                Tag = sFileName
            };
            // The item opens its file through MenRecent_Click using the full path stored in Tag.
            tMenu.Click += new System.EventHandler(MenRecent_Click);

            // An existing entry with the same path is removed first, so a file appears only once
            // and moves to its new position. Paths are compared as exact strings.
            for (int i = 0; i < MenRecent.DropDownItems.Count; i++)
            {
                if (MenRecent.DropDownItems[i].Tag != null && MenRecent.DropDownItems[i].Tag.ToString() == sFileName)
                {
                    MenRecent.DropDownItems.RemoveAt(i);
                    break;
                }
            }

            // Insert at top of list (above line) or to bottom of list (above last 2 so it is visible)
            if (bOnTop || MenRecent.DropDownItems.Count == 3)
            {
                // With only the three fixed items present, index 0 and index Count-3 are the same
                // slot, so both cases insert at the top. Otherwise bOnTop false appends just above
                // the separator: with 5 items, the insert goes to index 2.
                MenRecent.DropDownItems.Insert(0, tMenu);
            }
            else
            {
                MenRecent.DropDownItems.Insert(MenRecent.DropDownItems.Count - 3, tMenu);
            }

            // Cut the end
            if (MenRecent.DropDownItems.Count > ClassOptions.FTP_MAX_RECENT + 3)
            {
                // Count-4 is the last file entry just above the separator. With FTP_MAX_RECENT
                // files plus three fixed items, one more insert overflows and the oldest bottom
                // entry is dropped.
                MenRecent.DropDownItems.RemoveAt(MenRecent.DropDownItems.Count - 4);
            }
        }

        private void MenClear_Click(object sender, System.EventArgs e)
        {
            int iCount;

            // The item count is read once as an upper bound. Items are then removed from the front
            // until the separator reaches index 0, leaving only the separator, Clear and
            // Deactivate.
            iCount = MenRecent.DropDownItems.Count;
            for (int i = 0; i < iCount; i++)
            {
                if (MenRecent.DropDownItems[0] == MenRecentLine)
                {
                    break;
                }
                MenRecent.DropDownItems.RemoveAt(0);
            }
        }

        private void MenDeactivate_Click(object sender, System.EventArgs e)
        {
            // The option is updated right away; AddRecent checks the menu state directly on every
            // call.
            MenDeactivate.Checked = !MenDeactivate.Checked;
            m_tOptions.m_bDeactivateRecent = MenDeactivate.Checked;
        }

        private void MenProperties_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.Properties);
            }
        }

        private void MenQuit_Click(object sender, System.EventArgs e)
        {
            // Goes through FrmFTP_FormClosing, so settings are saved and m_bTerminateAllowed can
            // still cancel the quit.
            Close();
        }

        private void MenSelectAllLocal_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.SelectAllLocal);
            }
        }

        private void MenInvertSelectionLocal_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.InvertSelectionLocal);
            }
        }

        private void MenClearFolderListLocal_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.ClearFoldersLocal);
            }
        }

        private void MenRefreshLocal_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.RefreshLocal);
            }
        }

        private void MenUpload_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.Upload);
            }
        }

        private void MenSelectAllRemote_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.SelectAllRemote);
            }
        }

        private void MenInvertSelectionRemote_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.InvertSelectionRemote);
            }
        }

        private void MenClearFolderListRemote_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.ClearFoldersRemote);
            }
        }

        private void MenRefreshRemote_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.RefreshRemote);
            }
        }

        private void MenDownload_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.Download);
            }
        }

        /// <summary>
        /// Toggles the check mark, the stored option and the tab strip's visibility together;
        /// DialogInit also calls it once to apply a hidden setting at startup.
        /// </summary>
        private void MenTabfolders_Click(object sender, System.EventArgs e)
        {
            MenTabfolders.Checked = !MenTabfolders.Checked;
            m_tOptions.m_bShowTabfolders = MenTabfolders.Checked;
            TabFolders.Visible = MenTabfolders.Checked;
        }

        private void MenSwitchLayout_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.SwitchLayout);
            }
        }

        private void MenViewLog_Click(object sender, System.EventArgs e)
        {
            m_tOptions.m_tLogFile.ShowLogFile();
        }

        private void MenEnableLog_Click(object sender, System.EventArgs e)
        {
            MenEnableLog.Checked = !MenEnableLog.Checked;
            m_tOptions.m_bEnableLog = MenEnableLog.Checked;
        }

        private void MenArchiveLog_Click(object sender, System.EventArgs e)
        {
            MenArchiveLog.Checked = !MenArchiveLog.Checked;
            m_tOptions.m_bArchiveLog = MenArchiveLog.Checked;
        }

        private void MenClearLog_Click(object sender, System.EventArgs e)
        {
            FrmMessageBox tMessageBox = new FrmMessageBox(Font, m_tLanguage, m_tOptions, this);
            // Only a Yes answer clears the log; No and Cancel both leave it untouched.
            if (tMessageBox.DoMessageBox(m_sMSureToDeleteLog, FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_NO_CANCEL) == FrmMessageBox.MessageBoxResult.MBR_YES)
            {
                m_tOptions.m_tLogFile.ClearLogFile(true);
            }
        }

        private void MenOpenLogFolder_Click(object sender, System.EventArgs e)
        {
            m_tOptions.m_tLogFile.OpenLogFolder();
        }

        private void MenFTPSettings_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.FTPSettings);
            }
        }

        private void MenOptions_Click(object sender, System.EventArgs e)
        {
            // The options dialog gets the settings by reference. StoreOptions runs only on OK,
            // then the form takes the dialog's font and every child is told to reapply settings.
            FrmOptions tOptions = new FrmOptions(Font, m_tLanguage, ref m_tOptions);
            if (tOptions.ShowDialog() == DialogResult.OK)
            {
                tOptions.StoreOptions();
                Font = tOptions.Font;
                ApplySettings();
            }
        }

        private void MenLanguage_Click(object sender, System.EventArgs e)
        {
            FrmLanguage tDialog = new FrmLanguage(Font, ref m_tOptions);
            // TopMost is switched off before showing the modal dialog.
            TopMost = false;
            if (tDialog.ShowDialog() == DialogResult.OK)
            {
                // Set new language file
                m_tOptions.m_sLanguageFile = tDialog.m_sCurrentLanguageFile;
                // The chosen language is applied to this form first, then each child is sent
                // UpdateSettings so its own texts follow.
                SetLanguage(m_tOptions.m_sLanguageFile);

                // Update titles of all windows
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    ((FrmChild)MdiChildren[i]).PerformAction(FrmChild.ActionType.UpdateSettings);
                }
            }
        }

        private void MenTile_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void MenTileVertical_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void MenCascade_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void MenArrangeIcons_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// Activates the child after the active one in MdiChildren order, wrapping at the end. With
        /// three children and the third active (index 2), index 0 is chosen. Nothing happens with
        /// fewer than two children or no active child.
        /// </summary>
        private void MenNext_Click(object sender, System.EventArgs e)
        {
            int iCurrentIndex;
            FrmChild tChild;

            iCurrentIndex = -1;
            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null && MdiChildren.Length > 1)
            {
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    if (MdiChildren[i] == tChild)
                    {
                        iCurrentIndex = i;
                        break;
                    }
                }

                if (iCurrentIndex >= 0)
                {
                    if (iCurrentIndex + 1 >= MdiChildren.Length)
                    {
                        iCurrentIndex = 0;
                    }
                    else
                    {
                        iCurrentIndex++;
                    }

                    tChild = (FrmChild)MdiChildren[iCurrentIndex];
                    // ShowMDIChild switches through the tab strip, so a child without a tab is not
                    // shown.
                    ShowMDIChild(tChild);
                }
            }
        }

        /// <summary>
        /// Mirror of MenNext_Click going backwards. With three children and the first active (index
        /// 0), index 2 is chosen.
        /// </summary>
        private void MenPrevious_Click(object sender, System.EventArgs e)
        {
            int iCurrentIndex;
            FrmChild tChild;

            iCurrentIndex = -1;
            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null && MdiChildren.Length > 1)
            {
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    if (MdiChildren[i] == tChild)
                    {
                        iCurrentIndex = i;
                        break;
                    }
                }

                if (iCurrentIndex >= 0)
                {
                    if (iCurrentIndex - 1 < 0)
                    {
                        iCurrentIndex = (MdiChildren.Length - 1);
                    }
                    else
                    {
                        iCurrentIndex--;
                    }

                    tChild = (FrmChild)MdiChildren[iCurrentIndex];
                    ShowMDIChild(tChild);
                }
            }
        }

        private void MenAllowMultiple_Click(object sender, System.EventArgs e)
        {
            // Only the flag changes here; CreateMDIChild reads it the next time a profile is
            // opened or created.
            MenAllowMultiple.Checked = !MenAllowMultiple.Checked;
            m_tOptions.m_bAllowMultipleWindows = MenAllowMultiple.Checked;
        }

        private void MenUsage_Click(object sender, System.EventArgs e)
        {
            FrmHelp tDialog = new FrmHelp(Font, m_tLanguage, m_tOptions);
            tDialog.ShowDialog();
        }

        private void MenLicense_Click(object sender, System.EventArgs e)
        {
            m_tOptions.StartProcess(m_tOptions.m_sLicenseFile);
        }

        private void MenReadMe_Click(object sender, System.EventArgs e)
        {
            m_tOptions.StartProcess(m_tOptions.m_sReadMeFile);
        }

        private void MenCheckUpdate_Click(object sender, System.EventArgs e)
        {
            // The update link is built by joining two constants and opened through StartProcess.
            string sUpdateURL = ClassOptions.FTP_VERSION_CHECK_WEBLINK + ClassOptions.FTP_VERSION_CHECK;
            m_tOptions.StartProcess(sUpdateURL);
        }

        private void MenInfo_Click(object sender, System.EventArgs e)
        {
            FrmInfo tInfo = new FrmInfo(Font, m_tLanguage, m_tOptions);
            tInfo.ShowDialog();
        }

        private void PopTabCopyName_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                // A child without a file name (a profile not yet saved) puts nothing on the
                // clipboard.
                if (tChild.m_sFileName != "")
                {
                    System.Windows.Forms.Clipboard.SetText(tChild.m_sFileName);
                }
            }
        }

        private void BtnDelete_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.Delete);
            }
        }

        private void BtnRename_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.Rename);
            }
        }

        private void BtnAddFolder_Click(object sender, System.EventArgs e)
        {
            FrmChild tChild;

            tChild = (FrmChild)ActiveMdiChild;
            if (tChild != null)
            {
                tChild.PerformAction(FrmChild.ActionType.CreateFolder);
            }
        }

        /// <summary>
        /// Activates the child whose page was selected. Each page's Tag holds its FrmChild, and
        /// ActivateMdiChild plus BringToFront keep the MDI area in step with the tab strip. Calls
        /// are ignored while m_bNoTabIndexUpdate is set, and errors are swallowed.
        /// </summary>
        private void TabFolders_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_bNoTabIndexUpdate)
                {
                    return;
                }
                // No tab is selected (-1) or all tabs are gone, for example after the last child
                // closed.
                if (TabFolders.SelectedIndex < 0 || TabFolders.TabPages.Count <= 0)
                {
                    return;
                }
                FrmChild tChild = (FrmChild)TabFolders.TabPages[TabFolders.SelectedIndex].Tag;
                ActivateMdiChild(tChild);
                tChild.BringToFront();
                UpdateMDIChildSettings(tChild);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on every button press in the tab strip, not only when a drag follows.
        /// </summary>
        private void TabFolders_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Save the start position
            m_tTabDragStartPosition = new System.Drawing.Point(e.X, e.Y);

            // Save the current selected tab, which will be the dragged tab
            m_tTabDragSource = TabFolders.SelectedTab;
        }

        private void TabFolders_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            // Create a rectangle around that point, and use the system "drag"
            // size to inflate that point into an area.
            System.Drawing.Rectangle dragRect = new System.Drawing.Rectangle(m_tTabDragStartPosition, System.Drawing.Size.Empty);
            // The empty rectangle at the press point is grown by the system drag size on each
            // side. Motion inside it counts as a click, not a drag.
            dragRect.Inflate(System.Windows.Forms.SystemInformation.DragSize);

            // Get the tab under the mouse
            System.Windows.Forms.TabPage tab = HoverTab();
            // The data passed to DoDragDrop is the tab under the cursor when the drag starts,
            // while the drop handler moves m_tTabDragSource.
            if (tab != null)
            {
                // If the drag rectangle doesn't contain the current point AND the
                // mouse is over a tab, then start the drag&drop operation.  Note that
                // this will block the current thread until the drag is terminated.
                if (!dragRect.Contains(e.X, e.Y))
                {
                    // Start the drag&drop operation
                    TabFolders.DoDragDrop(tab, System.Windows.Forms.DragDropEffects.All);

                    // Once the drag operation is completed, reset the starting point
                    m_tTabDragStartPosition = System.Drawing.Point.Empty;
                }
            }
        }

        /// <summary>
        /// Sets the drop effect and records the hovered tab as drop target. Move is allowed only
        /// when the dragged data is a TabPage, so files dragged over the tabs get no effect unless
        /// the cursor is off every tab (None). m_tTabDragDest is updated on every event, even when
        /// it is the source itself or null.
        /// </summary>
        private void TabFolders_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Get the tab under the mouse (down dragStopTab)
            System.Windows.Forms.TabPage dragStopTab = HoverTab();
            if (dragStopTab == null)
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
            }
            else if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TabPage)))
            {
                // Verify that this is a tab and not something from outside the app
                e.Effect = System.Windows.Forms.DragDropEffects.Move;

                // Verify it's not the same tab we're hovering over
                System.Windows.Forms.TabPage dragSourceTab = (System.Windows.Forms.TabPage)e.Data.GetData(typeof(System.Windows.Forms.TabPage));
                if (dragStopTab == dragSourceTab)
                {
                    return;
                }

                // Get the bounds of the tab mouse is currently over
                System.Drawing.Rectangle bounds = TabFolders.GetTabRect(TabFolders.TabPages.IndexOf(dragStopTab));
                bounds.Inflate(-3, -3);
            }

            // Get the tab that is under the drop location
            m_tTabDragDest = dragStopTab;
        }

        /// <summary>
        /// Uses the tabs recorded by MouseDown and DragOver rather than the drag data. A drop with
        /// no target, no source, or onto the source itself does nothing.
        /// </summary>
        private void TabFolders_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Verify that we can drop here
            if (m_tTabDragDest == null || m_tTabDragSource == null || m_tTabDragDest == m_tTabDragSource)
            {
                return;
            }

            // Suppresses TabFolders_SelectedIndexChanged while contents are moved and the target
            // page is reselected. The page objects stay in place while their children change, so
            // the handler must not act on a half-updated strip.
            m_bNoTabIndexUpdate = true;

            // Swap dragged tab with destination tab
            SwapTabPages(m_tTabDragSource, m_tTabDragDest);

            // Select this item so the user can keep dragging it easily for more accurate movements
            TabFolders.SelectedTab = m_tTabDragDest;

            m_bNoTabIndexUpdate = false;

            // Clearing both fields keeps a later drop from reusing this drag's tabs.
            m_tTabDragSource = null;
            m_tTabDragDest = null;
        }

        /// <summary>
        /// Returns the tab whose header contains the current cursor position, converted into
        /// tab-strip coordinates, or null when the cursor is over no header.
        /// </summary>
        private System.Windows.Forms.TabPage HoverTab()
        {
            for (int i = 0; i <= TabFolders.TabCount - 1; i++)
            {
                if (TabFolders.GetTabRect(i).Contains(TabFolders.PointToClient(System.Windows.Forms.Cursor.Position)))
                {
                    return TabFolders.TabPages[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Moves the first page's caption and child to the second page's position by shifting the
        /// pages between them one step. Only Text and Tag move; the TabPage objects keep their
        /// places. Example with A B C D: dragging A onto C gives B C A D; dragging D onto B gives A
        /// D B C.
        /// </summary>
        private void SwapTabPages(System.Windows.Forms.TabPage tPage1, System.Windows.Forms.TabPage tPage2)
        {
            int iPage1Index = TabFolders.TabPages.IndexOf(tPage1);
            int iPage2Index = TabFolders.TabPages.IndexOf(tPage2);

            if (iPage1Index < iPage2Index)
            {
                // The first page's values are saved before the loop overwrites them, then written
                // into the target page once the shift is done.
                var tTemp1 = tPage1.Text;
                var tTemp2 = tPage1.Tag;

                for (int i = iPage1Index; i < iPage2Index; i++)
                {
                    TabFolders.TabPages[i].Text = TabFolders.TabPages[i + 1].Text;
                    TabFolders.TabPages[i].Tag = TabFolders.TabPages[i + 1].Tag;
                }

                tPage2.Text = tTemp1;
                tPage2.Tag = tTemp2;
            }
            else
            {
                var tTemp1 = tPage1.Text;
                var tTemp2 = tPage1.Tag;

                for (int i = iPage1Index; i > iPage2Index; i--)
                {
                    TabFolders.TabPages[i].Text = TabFolders.TabPages[i - 1].Text;
                    TabFolders.TabPages[i].Tag = TabFolders.TabPages[i - 1].Tag;
                }

                tPage2.Text = tTemp1;
                tPage2.Tag = tTemp2;
            }

            // Each child follows its Tag to the page that now shows it.
            for (int i = 0; i < TabFolders.TabPages.Count; i++)
            {
                ((FrmChild)TabFolders.TabPages[i].Tag).m_tTabPage = TabFolders.TabPages[i];
            }
        }

        private FrmChild CreateMDIChild(string sFileName)
        {
            FrmChild tChild = null;
            FrmChild tActiveChild = (FrmChild)ActiveMdiChild;

            bool bCreatedChild = false;
            bool bLoadSuccess = false;

            // Check whether multiple instances shall be created or one only
            // If no active child is available we definitely need to create a new one
            try
            {
                // A new child is made when multiple windows are allowed or nothing is active.
                // Otherwise the active child is reused after its SaveChanges action agrees to drop
                // the current content.
                if (m_tOptions.m_bAllowMultipleWindows || tActiveChild == null)
                {
                    tChild = new FrmChild(Font, m_tLanguage, ref m_tOptions, this);
                    tChild.MdiParent = this;
                    bCreatedChild = true;
                }
                else
                {
                    tChild = (FrmChild)ActiveMdiChild;

                    // Check if data has changed - if not confirmed, return null
                    if (!tChild.PerformAction(FrmChild.ActionType.SaveChanges))
                    {
                        return null;
                    }
                }

                // A non-empty name that does not exist on disk falls through to a blank profile,
                // not an error.
                if (sFileName != "" && File.Exists(sFileName))
                {
                    // Check if file is already open
                    tActiveChild = FindMDIChild(sFileName, true);
                    if (tActiveChild == null)
                    {
                        tChild.WindowState = FormWindowState.Maximized;
                        bLoadSuccess = LoadMDIChild(sFileName, tChild);
                        if (!bLoadSuccess)
                        {
                            if (bCreatedChild)
                            {
                                tChild.Dispose();
                            }
                            return null;
                        }
                    }
                    else
                    {
                        if (bCreatedChild)
                        {
                            tChild.Dispose();
                        }
                        ShowMDIChild(tActiveChild);
                        return null;
                    }
                }
                else
                {
                    // Create a new empty FTP file
                    tChild.NewFTPFile();
                }

                // Setup tab
                if (bCreatedChild)
                {
                    // Only new children get a page; its Tag links back to the child, and the child
                    // keeps a reference to its page. Tab selection, reordering and closing all
                    // rely on this pair.
                    TabPage tTabPage = new TabPage
                    {
                        Tag = tChild
                    };
                    tChild.m_tTabPage = tTabPage;

                    TabFolders.TabPages.Add(tTabPage);
                    // Selecting the new last page fires TabFolders_SelectedIndexChanged, which
                    // activates this child.
                    TabFolders.SelectedIndex = TabFolders.TabPages.Count - 1;

                    tChild.WindowState = FormWindowState.Maximized;
                    tChild.PerformAction(FrmChild.ActionType.UpdateLayout);
                }

                // Update child title
                tChild.PerformAction(FrmChild.ActionType.UpdateTitles);

                // Show new child
                tChild.Show();
                MenMain.Refresh();
                UpdateMDIChildSettings(tChild);

                // Check autoconnect
                if (bLoadSuccess && m_tOptions.m_bAutoConnectList)
                {
                    tChild.PerformAction(FrmChild.ActionType.Connect);
                }
            }
            catch (Exception)
            {
                if (bCreatedChild)
                {
                    tChild.Dispose();
                }
                return null;
            }

            return tChild;
        }

        /// <summary>
        /// Removes the page linked to the given child; does nothing when the child has no page.
        /// </summary>
        public void RemoveMDIChildTab(FrmChild tChild)
        {
            int i = GetMDIChildTabIndex(tChild);
            if (i >= 0 && i < TabFolders.TabPages.Count)
            {
                TabFolders.TabPages.RemoveAt(i);
            }
        }

        /// <summary>
        /// Selects the child's tab. BringToFront and the settings update are also done here,
        /// because selecting an index that is already selected does not fire SelectedIndexChanged.
        /// A child without a tab is left as it is.
        /// </summary>
        private void ShowMDIChild(FrmChild tChild)
        {
            int iIndex = GetMDIChildTabIndex(tChild);
            if (iIndex >= 0 && iIndex < TabFolders.TabPages.Count)
            {
                TabFolders.SelectedIndex = iIndex;
                tChild.BringToFront();
                UpdateMDIChildSettings(tChild);
            }
        }

        /// <summary>
        /// Returns the first child whose file name equals the given one exactly (case-sensitive),
        /// optionally showing it. An empty name never matches.
        /// </summary>
        private FrmChild FindMDIChild(string sFileName, bool bShowChild)
        {
            FrmChild tChild = null;

            for (int i = 0; i < MdiChildren.Length; i++)
            {
                tChild = (FrmChild)MdiChildren[i];
                if (tChild.m_sFileName == sFileName && sFileName != "")
                {
                    if (bShowChild)
                    {
                        ShowMDIChild(tChild);
                    }

                    // File already open - return pointer to instance
                    return tChild;
                }
            }

            return null;
        }

        /// <summary>
        /// Loads a profile into the given child. Only on success is the file moved to the top of
        /// the recent list and the titles refreshed.
        /// </summary>
        private bool LoadMDIChild(string sFileName, FrmChild tChild)
        {
            if (tChild.LoadFTPFile(sFileName))
            {
                AddRecent(sFileName, true);

                // Update window titles and data filter
                tChild.PerformAction(FrmChild.ActionType.UpdateTitles);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the page whose Tag is this exact child object, or -1 for a null
        /// child, no match, or any exception.
        /// </summary>
        private int GetMDIChildTabIndex(FrmChild tChild)
        {
            try
            {
                if (tChild != null)
                {
                    for (int i = 0; i < TabFolders.TabPages.Count; i++)
                    {
                        if (TabFolders.TabPages[i].Tag == tChild)
                        {
                            return i;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return -1;
            }

            return -1;
        }

        /// <summary>
        /// Single place where a child is told to reapply settings after it becomes current.
        /// </summary>
        public void UpdateMDIChildSettings(FrmChild tChild)
        {
            tChild.PerformAction(FrmChild.ActionType.UpdateSettings);
        }

        /***********************************************************************
         * SetLanguageMenu
         * Establish the options menu by loading a languages file.
         * If sDefLanguage is set, the menu is compared to its entry - otherwise
         * the entry '0' is rated as default.
         ***********************************************************************/
        private void SetLanguageMenu(string sDefLanguage)
        {
            string sName = "";
            string sFilename = "";

            string sDefault = "";

            // A separate table reads the languages list, so the loaded UI strings in m_tLanguage
            // are not replaced. The list is read with m_sCharset rather than the internal charset.
            ClassInit tLanguage = new ClassInit(false, m_tOptions.m_sCharsetInternal);
            tLanguage.SetCharset(m_tOptions.m_sCharset);

            // Get default file
            m_tOptions.m_sLanguagesFile = m_tOptions.m_sHomeBase + ClassOptions.LANGUAGE_FILE;
            if (sDefLanguage != "")
            {
                sDefault = sDefLanguage;
            }

            // Clearing the path and calling SetLanguage with an empty name first applies the
            // English fallback texts. If the languages file cannot be loaded, or no name matches,
            // the UI keeps them.
            m_tOptions.m_sLanguageFile = "";
            SetLanguage("");
            if (tLanguage.LoadFromFile(m_tOptions.m_sLanguagesFile, true))
            {
                if (sDefault == "")
                {
                    // No default language passed - Check for default language set in language file
                    sDefault = tLanguage.EntryGetString(ClassOptions.LANGUAGE_DEFAULT, "");
                }

                // Check if required language file has been found already (from commandline for example)
                if (m_tOptions.m_sLanguageFile == "")
                {
                    // Name and file entries are read in parallel, pair by pair, until either runs
                    // out. The first name equal to the default picks its file, resolved against
                    // the home folder, and stores that name as the current language.
                    sName = tLanguage.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
                    sFilename = tLanguage.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");

                    while (sName != "" && sFilename != "")
                    {
                        // Check for default name and set language file accordingly
                        if (sName == sDefault)
                        {
                            m_tOptions.m_sLanguageFile = m_tOptions.m_sHomeBase + sFilename;
                            m_tOptions.m_sLanguageName = sDefault;
                            break;
                        }

                        sName = tLanguage.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                        sFilename = tLanguage.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
                    }
                }

                // Set the language file
                SetLanguage(m_tOptions.m_sLanguageFile);
            }
        }

        /***********************************************************************
         * SetLanguage
         * Load all strings from a File into their variables
         ***********************************************************************/
        private void SetLanguage(string sLanguageFile)
        {
            // A missing file leaves m_tLanguage as it was, so the texts below come from any
            // earlier load or from the fallbacks.
            if (File.Exists(sLanguageFile))
            {
                m_tLanguage.LoadFromFile(sLanguageFile, true);
            }

            // Each key is paired with an English fallback text; the key prefix is FrmMain, not
            // this class's name.
            MenFile.Text = m_tLanguage.EntryGetString("FrmMain.MenFile", "File");
            MenNew.Text = m_tLanguage.EntryGetString("FrmMain.MenNew", "New FTP profile");
            MenOpen.Text = m_tLanguage.EntryGetString("FrmMain.MenOpen", "Open FTP profile");
            MenSave.Text = m_tLanguage.EntryGetString("FrmMain.MenSave", "Save FTP profile");
            MenSaveAs.Text = m_tLanguage.EntryGetString("FrmMain.MenSaveAs", "Save FTP profile as ...");
            MenPrint.Text = m_tLanguage.EntryGetString("FrmMain.MenPrint", "Print");
            MenClose.Text = m_tLanguage.EntryGetString("FrmMain.MenClose", "Close");
            MenCloseAll.Text = m_tLanguage.EntryGetString("FrmMain.MenCloseAll", "Close all");
            MenRecent.Text = m_tLanguage.EntryGetString("FrmMain.MenRecent", "Recent");
            MenClear.Text = m_tLanguage.EntryGetString("FrmMain.MenClear", "Clear");
            MenDeactivate.Text = m_tLanguage.EntryGetString("FrmMain.MenDeactivate", "Deactivate");
            MenProperties.Text = m_tLanguage.EntryGetString("FrmMain.MenProperties", "Properties");
            MenQuit.Text = m_tLanguage.EntryGetString("FrmMain.MenQuit", "Quit");
            MenEdit.Text = m_tLanguage.EntryGetString("FrmMain.MenEdit", "Edit");
            MenSelectAllLocal.Text = m_tLanguage.EntryGetString("FrmMain.MenSelectAllLocal", "Select all (local)");
            MenInvertSelectionLocal.Text = m_tLanguage.EntryGetString("FrmMain.MenInvertSelectionLocal", "Invert selection (local)");
            MenClearFolderListLocal.Text = m_tLanguage.EntryGetString("FrmMain.MenClearFolderListLocal", "Clear folder list (local)");
            MenUpload.Text = m_tLanguage.EntryGetString("FrmMain.MenUpload", "Upload");
            MenRefreshLocal.Text = m_tLanguage.EntryGetString("FrmMain.MenRefreshLocal", "Refresh (local)");
            MenSelectAllRemote.Text = m_tLanguage.EntryGetString("FrmMain.MenSelectAllRemote", "Select all (remote)");
            MenInvertSelectionRemote.Text = m_tLanguage.EntryGetString("FrmMain.MenInvertSelectionRemote", "Invert selection (remote)");
            MenClearFolderListRemote.Text = m_tLanguage.EntryGetString("FrmMain.MenClearFolderListRemote", "Clear folder list (remote)");
            MenRefreshRemote.Text = m_tLanguage.EntryGetString("FrmMain.MenRefreshRemote", "Refresh (remote)");
            MenDownload.Text = m_tLanguage.EntryGetString("FrmMain.MenDownload", "Download");
            MenView.Text = m_tLanguage.EntryGetString("FrmMain.MenView", "View");
            MenTabfolders.Text = m_tLanguage.EntryGetString("FrmMain.MenTabfolders", "Tabfolders");
            MenViewLog.Text = m_tLanguage.EntryGetString("FrmMain.MenViewLog", "View log");
            MenEnableLog.Text = m_tLanguage.EntryGetString("FrmMain.MenEnableLog", "Enable log");
            MenArchiveLog.Text = m_tLanguage.EntryGetString("FrmMain.MenArchiveLog", "Archive log");
            MenClearLog.Text = m_tLanguage.EntryGetString("FrmMain.MenClearLog", "Clear log");
            MenOpenLogFolder.Text = m_tLanguage.EntryGetString("FrmMain.MenOpenLogFolder", "Open log folder");
            MenSwitchLayout.Text = m_tLanguage.EntryGetString("FrmMain.MenSwitchLayout", "Switch layout");
            MenFTPSettings.Text = m_tLanguage.EntryGetString("FrmMain.MenFTPSettings", "FTP Settings");
            MenOptions.Text = m_tLanguage.EntryGetString("FrmMain.MenOptions", "Options");
            MenLanguage.Text = m_tLanguage.EntryGetString("FrmMain.MenLanguage", "Language");
            MenWindow.Text = m_tLanguage.EntryGetString("FrmMain.MenWindow", "Window");
            MenTile.Text = m_tLanguage.EntryGetString("FrmMain.MenTile", "Tile horizontal");
            MenTileVertical.Text = m_tLanguage.EntryGetString("FrmMain.MenTileVertical", "Tile vertical");
            MenCascade.Text = m_tLanguage.EntryGetString("FrmMain.MenCascade", "Cascade");
            MenArrangeIcons.Text = m_tLanguage.EntryGetString("FrmMain.MenArrangeIcons", "Arrange icons");
            MenNext.Text = m_tLanguage.EntryGetString("FrmMain.MenNext", "Next window");
            MenPrevious.Text = m_tLanguage.EntryGetString("FrmMain.MenPrevious", "Previous window");
            MenAllowMultiple.Text = m_tLanguage.EntryGetString("FrmMain.MenAllowMultiple", "Allow multiple");
            MenHelp.Text = m_tLanguage.EntryGetString("FrmMain.MenHelp", "?");
            MenUsage.Text = m_tLanguage.EntryGetString("FrmMain.MenUsage", "Help");
            MenLicense.Text = m_tLanguage.EntryGetString("FrmMain.MenLicense", "License");
            MenReadMe.Text = m_tLanguage.EntryGetString("FrmMain.MenReadMe", "Changes");
            MenCheckUpdate.Text = m_tLanguage.EntryGetString("FrmMain.MenCheckUpdate", "Check for update");
            MenInfo.Text = m_tLanguage.EntryGetString("FrmMain.MenInfo", "Info");

            PopTabCopyName.Text = m_tLanguage.EntryGetString("FrmMain.PopCopyName", "Copy name");
            BtnRename.Text = m_tLanguage.EntryGetString("FrmMain.BtnRename", "Rename");
            BtnDelete.Text = m_tLanguage.EntryGetString("FrmMain.BtnDelete", "Delete");
            BtnAddFolder.Text = m_tLanguage.EntryGetString("FrmMain.BtnAddFolder", "Create folder");

            // Internal messages
            m_sMSureToDeleteLog = m_tLanguage.EntryGetString("FrmMain.m_sMSureToDeleteLog", "Sure to delete log?");

            // Toolbar
            BtnNew.Text = MenNew.Text;
            // Toolbar tooltips copy the menu texts just set, so they must come after the menu
            // assignments above.
            BtnOpen.Text = MenOpen.Text;
            BtnSave.Text = MenSave.Text;
            BtnPrint.Text = MenPrint.Text;
            BtnUpload.Text = MenUpload.Text;
            BtnDownload.Text = MenDownload.Text;
            BtnFTPSettings.Text = MenFTPSettings.Text;
            BtnProperties.Text = MenProperties.Text;
            BtnOptions.Text = MenOptions.Text;

            // Popup menu
            PopTabClose.Text = MenClose.Text;
        }
    }
}
