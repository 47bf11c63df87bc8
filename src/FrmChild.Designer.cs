namespace FTP
{
partial class FrmChild
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
    {
        if( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChild));
        this.FbdFolder = new System.Windows.Forms.FolderBrowserDialog();
        this.ImlFiles = new System.Windows.Forms.ImageList(this.components);
        this.TimLocalScan = new System.Windows.Forms.Timer(this.components);
        this.PnlStatus = new System.Windows.Forms.Panel();
        this.PrbProgress = new System.Windows.Forms.ProgressBar();
        this.LblProcessing = new System.Windows.Forms.Label();
        this.BtnStop = new System.Windows.Forms.Button();
        this.PnlLocal = new System.Windows.Forms.Panel();
        this.LisLocal = new System.Windows.Forms.ListView();
        this.ColLocalName = new System.Windows.Forms.ColumnHeader();
        this.ColLocalType = new System.Windows.Forms.ColumnHeader();
        this.ColLocalSize = new System.Windows.Forms.ColumnHeader();
        this.ColLocalDate = new System.Windows.Forms.ColumnHeader();
        this.ColLocalPath = new System.Windows.Forms.ColumnHeader();
        this.PopLocal = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.PopLocalListFiles = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalSelectAll = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalCopyContent = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalSaveContent = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalLine01 = new System.Windows.Forms.ToolStripSeparator();
        this.PopLocalUpload = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalLine02 = new System.Windows.Forms.ToolStripSeparator();
        this.PopLocalCreateFolder = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalRename = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalDelete = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalShred = new System.Windows.Forms.ToolStripMenuItem();
        this.PopLocalLine03 = new System.Windows.Forms.ToolStripSeparator();
        this.PopLocalProperties = new System.Windows.Forms.ToolStripMenuItem();
        this.PnlLocalFolder = new System.Windows.Forms.Panel();
        this.BtnLocalParent = new System.Windows.Forms.Button();
        this.BtnLocalFolderSelect = new System.Windows.Forms.Button();
        this.BtnLocalFolderList = new System.Windows.Forms.Button();
        this.CbbLocalFolder = new System.Windows.Forms.ComboBox();
        this.LblLocalFolder = new System.Windows.Forms.Label();
        this.SptMain = new System.Windows.Forms.Splitter();
        this.PnlRemote = new System.Windows.Forms.Panel();
        this.LisRemote = new System.Windows.Forms.ListView();
        this.ColRemoteName = new System.Windows.Forms.ColumnHeader();
        this.ColRemoteType = new System.Windows.Forms.ColumnHeader();
        this.ColRemoteSize = new System.Windows.Forms.ColumnHeader();
        this.ColRemoteDate = new System.Windows.Forms.ColumnHeader();
        this.ColRemotePath = new System.Windows.Forms.ColumnHeader();
        this.PopRemote = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.PopRemoteListFiles = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteSelectAll = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteCopyContent = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteSaveContent = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteLine01 = new System.Windows.Forms.ToolStripSeparator();
        this.PopRemoteDownload = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteLine02 = new System.Windows.Forms.ToolStripSeparator();
        this.PopRemoteCreateFolder = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteRename = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteDelete = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteShred = new System.Windows.Forms.ToolStripMenuItem();
        this.PopRemoteLine03 = new System.Windows.Forms.ToolStripSeparator();
        this.PopRemoteProperties = new System.Windows.Forms.ToolStripMenuItem();
        this.PnlRemoteFolder = new System.Windows.Forms.Panel();
        this.PctSFTP = new System.Windows.Forms.PictureBox();
        this.PctConnected = new System.Windows.Forms.PictureBox();
        this.BtnRemoteParent = new System.Windows.Forms.Button();
        this.CbbRemoteFolder = new System.Windows.Forms.ComboBox();
        this.BtnRemoteFolderList = new System.Windows.Forms.Button();
        this.LblRemoteFolder = new System.Windows.Forms.Label();
        this.TimRemoteScan = new System.Windows.Forms.Timer(this.components);
        this.PnlServer = new System.Windows.Forms.Panel();
        this.BtnDisconnect = new System.Windows.Forms.Button();
        this.BtnFTPSettings = new System.Windows.Forms.Button();
        this.BtnConnect = new System.Windows.Forms.Button();
        this.EdtPort = new System.Windows.Forms.TextBox();
        this.LblPort = new System.Windows.Forms.Label();
        this.EdtPassword = new System.Windows.Forms.TextBox();
        this.LblPassword = new System.Windows.Forms.Label();
        this.EdtUser = new System.Windows.Forms.TextBox();
        this.LblUser = new System.Windows.Forms.Label();
        this.EdtServer = new System.Windows.Forms.TextBox();
        this.LblServer = new System.Windows.Forms.Label();
        this.TimConnection = new System.Windows.Forms.Timer(this.components);
        this.TolTip = new System.Windows.Forms.ToolTip(this.components);
        this.TimProcessing = new System.Windows.Forms.Timer(this.components);
        this.SvdFile = new System.Windows.Forms.SaveFileDialog();
        this.PnlStatus.SuspendLayout();
        this.PnlLocal.SuspendLayout();
        this.PopLocal.SuspendLayout();
        this.PnlLocalFolder.SuspendLayout();
        this.PnlRemote.SuspendLayout();
        this.PopRemote.SuspendLayout();
        this.PnlRemoteFolder.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PctSFTP)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.PctConnected)).BeginInit();
        this.PnlServer.SuspendLayout();
        this.SuspendLayout();
        // 
        // ImlFiles
        // 
        this.ImlFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImlFiles.ImageStream")));
        this.ImlFiles.TransparentColor = System.Drawing.Color.Transparent;
        this.ImlFiles.Images.SetKeyName(0, "ico_list_folder.png");
        this.ImlFiles.Images.SetKeyName(1, "ico_list_file.png");
        // 
        // TimLocalScan
        // 
        this.TimLocalScan.Tick += new System.EventHandler(this.TimLocalScan_Tick);
        // 
        // PnlStatus
        // 
        this.PnlStatus.Controls.Add(this.PrbProgress);
        this.PnlStatus.Controls.Add(this.LblProcessing);
        this.PnlStatus.Controls.Add(this.BtnStop);
        this.PnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.PnlStatus.Location = new System.Drawing.Point(0, 266);
        this.PnlStatus.Name = "PnlStatus";
        this.PnlStatus.Size = new System.Drawing.Size(701, 53);
        this.PnlStatus.TabIndex = 3;
        this.PnlStatus.Visible = false;
        // 
        // PrbProgress
        // 
        this.PrbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.PrbProgress.Location = new System.Drawing.Point(6, 37);
        this.PrbProgress.Name = "PrbProgress";
        this.PrbProgress.Size = new System.Drawing.Size(690, 10);
        this.PrbProgress.TabIndex = 4;
        // 
        // LblProcessing
        // 
        this.LblProcessing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.LblProcessing.AutoEllipsis = true;
        this.LblProcessing.Location = new System.Drawing.Point(6, 6);
        this.LblProcessing.Name = "LblProcessing";
        this.LblProcessing.Size = new System.Drawing.Size(569, 22);
        this.LblProcessing.TabIndex = 3;
        this.LblProcessing.Text = "...";
        // 
        // BtnStop
        // 
        this.BtnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.BtnStop.Location = new System.Drawing.Point(581, 6);
        this.BtnStop.Name = "BtnStop";
        this.BtnStop.Size = new System.Drawing.Size(115, 26);
        this.BtnStop.TabIndex = 2;
        this.BtnStop.Text = "Stop";
        this.BtnStop.UseVisualStyleBackColor = true;
        this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
        // 
        // PnlLocal
        // 
        this.PnlLocal.Controls.Add(this.LisLocal);
        this.PnlLocal.Controls.Add(this.PnlLocalFolder);
        this.PnlLocal.Dock = System.Windows.Forms.DockStyle.Left;
        this.PnlLocal.Location = new System.Drawing.Point(0, 58);
        this.PnlLocal.Name = "PnlLocal";
        this.PnlLocal.Size = new System.Drawing.Size(303, 208);
        this.PnlLocal.TabIndex = 1;
        // 
        // LisLocal
        // 
        this.LisLocal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColLocalName,
            this.ColLocalType,
            this.ColLocalSize,
            this.ColLocalDate,
            this.ColLocalPath});
        this.LisLocal.ContextMenuStrip = this.PopLocal;
        this.LisLocal.Dock = System.Windows.Forms.DockStyle.Fill;
        this.LisLocal.HideSelection = false;
        this.LisLocal.Location = new System.Drawing.Point(0, 75);
        this.LisLocal.Name = "LisLocal";
        this.LisLocal.Size = new System.Drawing.Size(303, 133);
        this.LisLocal.SmallImageList = this.ImlFiles;
        this.LisLocal.TabIndex = 1;
        this.LisLocal.UseCompatibleStateImageBehavior = false;
        this.LisLocal.View = System.Windows.Forms.View.Details;
        this.LisLocal.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisLocal_ColumnClick);
        this.LisLocal.DoubleClick += new System.EventHandler(this.LisLocal_DoubleClick);
        this.LisLocal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LisLocal_KeyUp);
        // 
        // ColLocalName
        // 
        this.ColLocalName.Text = "Name";
        this.ColLocalName.Width = 120;
        // 
        // ColLocalType
        // 
        this.ColLocalType.Text = "Type";
        this.ColLocalType.Width = 40;
        // 
        // ColLocalSize
        // 
        this.ColLocalSize.Text = "Size";
        this.ColLocalSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // ColLocalDate
        // 
        this.ColLocalDate.Text = "Date";
        // 
        // ColLocalPath
        // 
        this.ColLocalPath.Text = "Path";
        this.ColLocalPath.Width = 0;
        // 
        // PopLocal
        // 
        this.PopLocal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopLocalListFiles,
            this.PopLocalSelectAll,
            this.PopLocalInvertSelection,
            this.PopLocalCopyContent,
            this.PopLocalSaveContent,
            this.PopLocalLine01,
            this.PopLocalUpload,
            this.PopLocalLine02,
            this.PopLocalCreateFolder,
            this.PopLocalRename,
            this.PopLocalDelete,
            this.PopLocalShred,
            this.PopLocalLine03,
            this.PopLocalProperties});
        this.PopLocal.Name = "PopLocal";
        this.PopLocal.Size = new System.Drawing.Size(164, 264);
        // 
        // PopLocalListFiles
        // 
        this.PopLocalListFiles.Name = "PopLocalListFiles";
        this.PopLocalListFiles.Size = new System.Drawing.Size(163, 22);
        this.PopLocalListFiles.Text = "List files";
        this.PopLocalListFiles.Click += new System.EventHandler(this.BtnLocalFolderList_Click);
        // 
        // PopLocalSelectAll
        // 
        this.PopLocalSelectAll.Name = "PopLocalSelectAll";
        this.PopLocalSelectAll.Size = new System.Drawing.Size(163, 22);
        this.PopLocalSelectAll.Text = "Select all";
        this.PopLocalSelectAll.Click += new System.EventHandler(this.PopLocalSelectAll_Click);
        // 
        // PopLocalInvertSelection
        // 
        this.PopLocalInvertSelection.Name = "PopLocalInvertSelection";
        this.PopLocalInvertSelection.Size = new System.Drawing.Size(163, 22);
        this.PopLocalInvertSelection.Text = "Invert selection";
        this.PopLocalInvertSelection.Click += new System.EventHandler(this.PopLocalInvertSelection_Click);
        // 
        // PopLocalCopyContent
        // 
        this.PopLocalCopyContent.Name = "PopLocalCopyContent";
        this.PopLocalCopyContent.Size = new System.Drawing.Size(163, 22);
        this.PopLocalCopyContent.Text = "Copy content";
        this.PopLocalCopyContent.Click += new System.EventHandler(this.PopLocalCopyContent_Click);
        // 
        // PopLocalSaveContent
        // 
        this.PopLocalSaveContent.Name = "PopLocalSaveContent";
        this.PopLocalSaveContent.Size = new System.Drawing.Size(163, 22);
        this.PopLocalSaveContent.Text = "Save content";
        this.PopLocalSaveContent.Click += new System.EventHandler(this.PopLocalSaveContent_Click);
        // 
        // PopLocalLine01
        // 
        this.PopLocalLine01.Name = "PopLocalLine01";
        this.PopLocalLine01.Size = new System.Drawing.Size(160, 6);
        // 
        // PopLocalUpload
        // 
        this.PopLocalUpload.Name = "PopLocalUpload";
        this.PopLocalUpload.Size = new System.Drawing.Size(163, 22);
        this.PopLocalUpload.Text = "Upload";
        this.PopLocalUpload.Click += new System.EventHandler(this.PopLocalUpload_Click);
        // 
        // PopLocalLine02
        // 
        this.PopLocalLine02.Name = "PopLocalLine02";
        this.PopLocalLine02.Size = new System.Drawing.Size(160, 6);
        // 
        // PopLocalCreateFolder
        // 
        this.PopLocalCreateFolder.Name = "PopLocalCreateFolder";
        this.PopLocalCreateFolder.Size = new System.Drawing.Size(163, 22);
        this.PopLocalCreateFolder.Text = "Create folder";
        this.PopLocalCreateFolder.Click += new System.EventHandler(this.PopLocalCreateFolder_Click);
        // 
        // PopLocalRename
        // 
        this.PopLocalRename.Name = "PopLocalRename";
        this.PopLocalRename.Size = new System.Drawing.Size(163, 22);
        this.PopLocalRename.Text = "Rename";
        this.PopLocalRename.Click += new System.EventHandler(this.PopLocalRename_Click);
        // 
        // PopLocalDelete
        // 
        this.PopLocalDelete.Name = "PopLocalDelete";
        this.PopLocalDelete.Size = new System.Drawing.Size(163, 22);
        this.PopLocalDelete.Text = "Delete ";
        this.PopLocalDelete.Click += new System.EventHandler(this.PopLocalDelete_Click);
        // 
        // PopLocalShred
        // 
        this.PopLocalShred.Name = "PopLocalShred";
        this.PopLocalShred.Size = new System.Drawing.Size(163, 22);
        this.PopLocalShred.Text = "Shred";
        this.PopLocalShred.Click += new System.EventHandler(this.PopLocalShred_Click);
        // 
        // PopLocalLine03
        // 
        this.PopLocalLine03.Name = "PopLocalLine03";
        this.PopLocalLine03.Size = new System.Drawing.Size(160, 6);
        // 
        // PopLocalProperties
        // 
        this.PopLocalProperties.Name = "PopLocalProperties";
        this.PopLocalProperties.Size = new System.Drawing.Size(163, 22);
        this.PopLocalProperties.Text = "Properties";
        this.PopLocalProperties.Click += new System.EventHandler(this.PopLocalProperties_Click);
        // 
        // PnlLocalFolder
        // 
        this.PnlLocalFolder.BackColor = System.Drawing.Color.White;
        this.PnlLocalFolder.Controls.Add(this.BtnLocalParent);
        this.PnlLocalFolder.Controls.Add(this.BtnLocalFolderSelect);
        this.PnlLocalFolder.Controls.Add(this.BtnLocalFolderList);
        this.PnlLocalFolder.Controls.Add(this.CbbLocalFolder);
        this.PnlLocalFolder.Controls.Add(this.LblLocalFolder);
        this.PnlLocalFolder.Dock = System.Windows.Forms.DockStyle.Top;
        this.PnlLocalFolder.Location = new System.Drawing.Point(0, 0);
        this.PnlLocalFolder.Name = "PnlLocalFolder";
        this.PnlLocalFolder.Size = new System.Drawing.Size(303, 75);
        this.PnlLocalFolder.TabIndex = 0;
        // 
        // BtnLocalParent
        // 
        this.BtnLocalParent.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.BtnLocalParent.Location = new System.Drawing.Point(2, 39);
        this.BtnLocalParent.Name = "BtnLocalParent";
        this.BtnLocalParent.Size = new System.Drawing.Size(29, 26);
        this.BtnLocalParent.TabIndex = 4;
        this.BtnLocalParent.Text = "<";
        this.BtnLocalParent.UseVisualStyleBackColor = true;
        this.BtnLocalParent.Click += new System.EventHandler(this.BtnLocalParent_Click);
        // 
        // BtnLocalFolderSelect
        // 
        this.BtnLocalFolderSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.BtnLocalFolderSelect.Location = new System.Drawing.Point(237, 9);
        this.BtnLocalFolderSelect.Name = "BtnLocalFolderSelect";
        this.BtnLocalFolderSelect.Size = new System.Drawing.Size(29, 26);
        this.BtnLocalFolderSelect.TabIndex = 1;
        this.BtnLocalFolderSelect.Text = "...";
        this.BtnLocalFolderSelect.UseVisualStyleBackColor = true;
        this.BtnLocalFolderSelect.Click += new System.EventHandler(this.BtnLocalFolderSelect_Click);
        // 
        // BtnLocalFolderList
        // 
        this.BtnLocalFolderList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.BtnLocalFolderList.Location = new System.Drawing.Point(272, 9);
        this.BtnLocalFolderList.Name = "BtnLocalFolderList";
        this.BtnLocalFolderList.Size = new System.Drawing.Size(29, 26);
        this.BtnLocalFolderList.TabIndex = 3;
        this.BtnLocalFolderList.Text = ">";
        this.BtnLocalFolderList.UseVisualStyleBackColor = true;
        this.BtnLocalFolderList.Click += new System.EventHandler(this.BtnLocalFolderList_Click);
        // 
        // CbbLocalFolder
        // 
        this.CbbLocalFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.CbbLocalFolder.FormattingEnabled = true;
        this.CbbLocalFolder.Location = new System.Drawing.Point(37, 41);
        this.CbbLocalFolder.Name = "CbbLocalFolder";
        this.CbbLocalFolder.Size = new System.Drawing.Size(264, 23);
        this.CbbLocalFolder.TabIndex = 5;
        this.CbbLocalFolder.SelectedIndexChanged += new System.EventHandler(this.CbbLocalFolder_SelectedIndexChanged);
        // 
        // LblLocalFolder
        // 
        this.LblLocalFolder.AutoSize = true;
        this.LblLocalFolder.Location = new System.Drawing.Point(3, 9);
        this.LblLocalFolder.Name = "LblLocalFolder";
        this.LblLocalFolder.Size = new System.Drawing.Size(71, 15);
        this.LblLocalFolder.TabIndex = 0;
        this.LblLocalFolder.Text = "Local folder";
        // 
        // SptMain
        // 
        this.SptMain.BackColor = System.Drawing.Color.White;
        this.SptMain.Location = new System.Drawing.Point(303, 58);
        this.SptMain.Name = "SptMain";
        this.SptMain.Size = new System.Drawing.Size(4, 208);
        this.SptMain.TabIndex = 20;
        this.SptMain.TabStop = false;
        this.SptMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SptMain_SplitterMoved);
        // 
        // PnlRemote
        // 
        this.PnlRemote.Controls.Add(this.LisRemote);
        this.PnlRemote.Controls.Add(this.PnlRemoteFolder);
        this.PnlRemote.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PnlRemote.Location = new System.Drawing.Point(307, 58);
        this.PnlRemote.Name = "PnlRemote";
        this.PnlRemote.Size = new System.Drawing.Size(394, 208);
        this.PnlRemote.TabIndex = 2;
        // 
        // LisRemote
        // 
        this.LisRemote.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColRemoteName,
            this.ColRemoteType,
            this.ColRemoteSize,
            this.ColRemoteDate,
            this.ColRemotePath});
        this.LisRemote.ContextMenuStrip = this.PopRemote;
        this.LisRemote.Dock = System.Windows.Forms.DockStyle.Fill;
        this.LisRemote.HideSelection = false;
        this.LisRemote.Location = new System.Drawing.Point(0, 75);
        this.LisRemote.Name = "LisRemote";
        this.LisRemote.Size = new System.Drawing.Size(394, 133);
        this.LisRemote.SmallImageList = this.ImlFiles;
        this.LisRemote.TabIndex = 3;
        this.LisRemote.UseCompatibleStateImageBehavior = false;
        this.LisRemote.View = System.Windows.Forms.View.Details;
        this.LisRemote.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisRemote_ColumnClick);
        this.LisRemote.DoubleClick += new System.EventHandler(this.LisRemote_DoubleClick);
        this.LisRemote.KeyUp += new System.Windows.Forms.KeyEventHandler(this.LisLocal_KeyUp);
        // 
        // ColRemoteName
        // 
        this.ColRemoteName.Text = "Name";
        this.ColRemoteName.Width = 120;
        // 
        // ColRemoteType
        // 
        this.ColRemoteType.Text = "Type";
        this.ColRemoteType.Width = 40;
        // 
        // ColRemoteSize
        // 
        this.ColRemoteSize.Text = "Size";
        this.ColRemoteSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // ColRemoteDate
        // 
        this.ColRemoteDate.Text = "Date";
        // 
        // ColRemotePath
        // 
        this.ColRemotePath.Text = "Path";
        this.ColRemotePath.Width = 0;
        // 
        // PopRemote
        // 
        this.PopRemote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopRemoteListFiles,
            this.PopRemoteSelectAll,
            this.PopRemoteInvertSelection,
            this.PopRemoteCopyContent,
            this.PopRemoteSaveContent,
            this.PopRemoteLine01,
            this.PopRemoteDownload,
            this.PopRemoteLine02,
            this.PopRemoteCreateFolder,
            this.PopRemoteRename,
            this.PopRemoteDelete,
            this.PopRemoteShred,
            this.PopRemoteLine03,
            this.PopRemoteProperties});
        this.PopRemote.Name = "PopRemote";
        this.PopRemote.Size = new System.Drawing.Size(164, 264);
        // 
        // PopRemoteListFiles
        // 
        this.PopRemoteListFiles.Name = "PopRemoteListFiles";
        this.PopRemoteListFiles.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteListFiles.Text = "List files";
        this.PopRemoteListFiles.Click += new System.EventHandler(this.BtnRemoteFolderList_Click);
        // 
        // PopRemoteSelectAll
        // 
        this.PopRemoteSelectAll.Name = "PopRemoteSelectAll";
        this.PopRemoteSelectAll.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteSelectAll.Text = "Select all";
        this.PopRemoteSelectAll.Click += new System.EventHandler(this.PopRemoteSelectAll_Click);
        // 
        // PopRemoteInvertSelection
        // 
        this.PopRemoteInvertSelection.Name = "PopRemoteInvertSelection";
        this.PopRemoteInvertSelection.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteInvertSelection.Text = "Invert selection";
        this.PopRemoteInvertSelection.Click += new System.EventHandler(this.PopRemoteInvertSelection_Click);
        // 
        // PopRemoteCopyContent
        // 
        this.PopRemoteCopyContent.Name = "PopRemoteCopyContent";
        this.PopRemoteCopyContent.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteCopyContent.Text = "Copy content";
        this.PopRemoteCopyContent.Click += new System.EventHandler(this.PopLocalCopyContent_Click);
        // 
        // PopRemoteSaveContent
        // 
        this.PopRemoteSaveContent.Name = "PopRemoteSaveContent";
        this.PopRemoteSaveContent.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteSaveContent.Text = "Save content";
        this.PopRemoteSaveContent.Click += new System.EventHandler(this.PopLocalSaveContent_Click);
        // 
        // PopRemoteLine01
        // 
        this.PopRemoteLine01.Name = "PopRemoteLine01";
        this.PopRemoteLine01.Size = new System.Drawing.Size(160, 6);
        // 
        // PopRemoteDownload
        // 
        this.PopRemoteDownload.Name = "PopRemoteDownload";
        this.PopRemoteDownload.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteDownload.Text = "Download";
        this.PopRemoteDownload.Click += new System.EventHandler(this.PopRemoteDownload_Click);
        // 
        // PopRemoteLine02
        // 
        this.PopRemoteLine02.Name = "PopRemoteLine02";
        this.PopRemoteLine02.Size = new System.Drawing.Size(160, 6);
        // 
        // PopRemoteCreateFolder
        // 
        this.PopRemoteCreateFolder.Name = "PopRemoteCreateFolder";
        this.PopRemoteCreateFolder.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteCreateFolder.Text = "Create folder";
        this.PopRemoteCreateFolder.Click += new System.EventHandler(this.PopLocalCreateFolder_Click);
        // 
        // PopRemoteRename
        // 
        this.PopRemoteRename.Name = "PopRemoteRename";
        this.PopRemoteRename.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteRename.Text = "Rename";
        this.PopRemoteRename.Click += new System.EventHandler(this.PopLocalRename_Click);
        // 
        // PopRemoteDelete
        // 
        this.PopRemoteDelete.Name = "PopRemoteDelete";
        this.PopRemoteDelete.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteDelete.Text = "Delete";
        this.PopRemoteDelete.Click += new System.EventHandler(this.PopLocalDelete_Click);
        // 
        // PopRemoteShred
        // 
        this.PopRemoteShred.Name = "PopRemoteShred";
        this.PopRemoteShred.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteShred.Text = "Shred";
        this.PopRemoteShred.Click += new System.EventHandler(this.PopLocalShred_Click);
        // 
        // PopRemoteLine03
        // 
        this.PopRemoteLine03.Name = "PopRemoteLine03";
        this.PopRemoteLine03.Size = new System.Drawing.Size(160, 6);
        // 
        // PopRemoteProperties
        // 
        this.PopRemoteProperties.Name = "PopRemoteProperties";
        this.PopRemoteProperties.Size = new System.Drawing.Size(163, 22);
        this.PopRemoteProperties.Text = "Properties";
        this.PopRemoteProperties.Click += new System.EventHandler(this.PopLocalProperties_Click);
        // 
        // PnlRemoteFolder
        // 
        this.PnlRemoteFolder.BackColor = System.Drawing.Color.White;
        this.PnlRemoteFolder.Controls.Add(this.PctSFTP);
        this.PnlRemoteFolder.Controls.Add(this.PctConnected);
        this.PnlRemoteFolder.Controls.Add(this.BtnRemoteParent);
        this.PnlRemoteFolder.Controls.Add(this.CbbRemoteFolder);
        this.PnlRemoteFolder.Controls.Add(this.BtnRemoteFolderList);
        this.PnlRemoteFolder.Controls.Add(this.LblRemoteFolder);
        this.PnlRemoteFolder.Dock = System.Windows.Forms.DockStyle.Top;
        this.PnlRemoteFolder.Location = new System.Drawing.Point(0, 0);
        this.PnlRemoteFolder.Name = "PnlRemoteFolder";
        this.PnlRemoteFolder.Size = new System.Drawing.Size(394, 75);
        this.PnlRemoteFolder.TabIndex = 0;
        // 
        // PctSFTP
        // 
        this.PctSFTP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.PctSFTP.Image = global::FTP.Properties.Resources.img_sftp;
        this.PctSFTP.Location = new System.Drawing.Point(299, 9);
        this.PctSFTP.Name = "PctSFTP";
        this.PctSFTP.Size = new System.Drawing.Size(26, 26);
        this.PctSFTP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.PctSFTP.TabIndex = 5;
        this.PctSFTP.TabStop = false;
        this.PctSFTP.Visible = false;
        // 
        // PctConnected
        // 
        this.PctConnected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.PctConnected.Image = global::FTP.Properties.Resources.img_connected;
        this.PctConnected.Location = new System.Drawing.Point(331, 9);
        this.PctConnected.Name = "PctConnected";
        this.PctConnected.Size = new System.Drawing.Size(26, 26);
        this.PctConnected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.PctConnected.TabIndex = 4;
        this.PctConnected.TabStop = false;
        this.PctConnected.Visible = false;
        this.PctConnected.DoubleClick += new System.EventHandler(this.PctConnected_DoubleClick);
        // 
        // BtnRemoteParent
        // 
        this.BtnRemoteParent.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.BtnRemoteParent.Location = new System.Drawing.Point(2, 39);
        this.BtnRemoteParent.Name = "BtnRemoteParent";
        this.BtnRemoteParent.Size = new System.Drawing.Size(29, 26);
        this.BtnRemoteParent.TabIndex = 3;
        this.BtnRemoteParent.Text = "<";
        this.BtnRemoteParent.UseVisualStyleBackColor = true;
        this.BtnRemoteParent.Click += new System.EventHandler(this.BtnRemoteParent_Click);
        // 
        // CbbRemoteFolder
        // 
        this.CbbRemoteFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.CbbRemoteFolder.FormattingEnabled = true;
        this.CbbRemoteFolder.Location = new System.Drawing.Point(37, 41);
        this.CbbRemoteFolder.Name = "CbbRemoteFolder";
        this.CbbRemoteFolder.Size = new System.Drawing.Size(355, 23);
        this.CbbRemoteFolder.TabIndex = 4;
        this.CbbRemoteFolder.SelectedIndexChanged += new System.EventHandler(this.CbbRemoteFolder_SelectedIndexChanged);
        // 
        // BtnRemoteFolderList
        // 
        this.BtnRemoteFolderList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.BtnRemoteFolderList.Location = new System.Drawing.Point(363, 9);
        this.BtnRemoteFolderList.Name = "BtnRemoteFolderList";
        this.BtnRemoteFolderList.Size = new System.Drawing.Size(29, 26);
        this.BtnRemoteFolderList.TabIndex = 2;
        this.BtnRemoteFolderList.Text = ">";
        this.BtnRemoteFolderList.UseVisualStyleBackColor = true;
        this.BtnRemoteFolderList.Click += new System.EventHandler(this.BtnRemoteFolderList_Click);
        // 
        // LblRemoteFolder
        // 
        this.LblRemoteFolder.AutoSize = true;
        this.LblRemoteFolder.Location = new System.Drawing.Point(3, 9);
        this.LblRemoteFolder.Name = "LblRemoteFolder";
        this.LblRemoteFolder.Size = new System.Drawing.Size(85, 15);
        this.LblRemoteFolder.TabIndex = 0;
        this.LblRemoteFolder.Text = "Remote folder";
        // 
        // TimRemoteScan
        // 
        this.TimRemoteScan.Tick += new System.EventHandler(this.TimRemoteScan_Tick);
        // 
        // PnlServer
        // 
        this.PnlServer.BackColor = System.Drawing.Color.White;
        this.PnlServer.Controls.Add(this.BtnDisconnect);
        this.PnlServer.Controls.Add(this.BtnFTPSettings);
        this.PnlServer.Controls.Add(this.BtnConnect);
        this.PnlServer.Controls.Add(this.EdtPort);
        this.PnlServer.Controls.Add(this.LblPort);
        this.PnlServer.Controls.Add(this.EdtPassword);
        this.PnlServer.Controls.Add(this.LblPassword);
        this.PnlServer.Controls.Add(this.EdtUser);
        this.PnlServer.Controls.Add(this.LblUser);
        this.PnlServer.Controls.Add(this.EdtServer);
        this.PnlServer.Controls.Add(this.LblServer);
        this.PnlServer.Dock = System.Windows.Forms.DockStyle.Top;
        this.PnlServer.Location = new System.Drawing.Point(0, 0);
        this.PnlServer.Name = "PnlServer";
        this.PnlServer.Size = new System.Drawing.Size(701, 58);
        this.PnlServer.TabIndex = 0;
        // 
        // BtnDisconnect
        // 
        this.BtnDisconnect.Location = new System.Drawing.Point(636, 29);
        this.BtnDisconnect.Name = "BtnDisconnect";
        this.BtnDisconnect.Size = new System.Drawing.Size(29, 26);
        this.BtnDisconnect.TabIndex = 10;
        this.BtnDisconnect.Text = "X";
        this.BtnDisconnect.UseVisualStyleBackColor = true;
        this.BtnDisconnect.Click += new System.EventHandler(this.BtnDisconnect_Click);
        // 
        // BtnFTPSettings
        // 
        this.BtnFTPSettings.Location = new System.Drawing.Point(566, 29);
        this.BtnFTPSettings.Name = "BtnFTPSettings";
        this.BtnFTPSettings.Size = new System.Drawing.Size(29, 26);
        this.BtnFTPSettings.TabIndex = 8;
        this.BtnFTPSettings.Text = "...";
        this.BtnFTPSettings.UseVisualStyleBackColor = true;
        this.BtnFTPSettings.Click += new System.EventHandler(this.BtnFTPSettings_Click);
        // 
        // BtnConnect
        // 
        this.BtnConnect.Location = new System.Drawing.Point(601, 29);
        this.BtnConnect.Name = "BtnConnect";
        this.BtnConnect.Size = new System.Drawing.Size(29, 26);
        this.BtnConnect.TabIndex = 9;
        this.BtnConnect.Text = ">";
        this.BtnConnect.UseVisualStyleBackColor = true;
        this.BtnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
        // 
        // EdtPort
        // 
        this.EdtPort.Location = new System.Drawing.Point(517, 31);
        this.EdtPort.Name = "EdtPort";
        this.EdtPort.Size = new System.Drawing.Size(37, 21);
        this.EdtPort.TabIndex = 7;
        // 
        // LblPort
        // 
        this.LblPort.AutoSize = true;
        this.LblPort.BackColor = System.Drawing.Color.Transparent;
        this.LblPort.Location = new System.Drawing.Point(518, 9);
        this.LblPort.Name = "LblPort";
        this.LblPort.Size = new System.Drawing.Size(29, 15);
        this.LblPort.TabIndex = 6;
        this.LblPort.Text = "Port";
        // 
        // EdtPassword
        // 
        this.EdtPassword.Location = new System.Drawing.Point(413, 31);
        this.EdtPassword.Name = "EdtPassword";
        this.EdtPassword.PasswordChar = '*';
        this.EdtPassword.Size = new System.Drawing.Size(98, 21);
        this.EdtPassword.TabIndex = 5;
        this.EdtPassword.UseSystemPasswordChar = true;
        // 
        // LblPassword
        // 
        this.LblPassword.AutoSize = true;
        this.LblPassword.BackColor = System.Drawing.Color.Transparent;
        this.LblPassword.Location = new System.Drawing.Point(414, 9);
        this.LblPassword.Name = "LblPassword";
        this.LblPassword.Size = new System.Drawing.Size(61, 15);
        this.LblPassword.TabIndex = 4;
        this.LblPassword.Text = "Password";
        // 
        // EdtUser
        // 
        this.EdtUser.Location = new System.Drawing.Point(309, 31);
        this.EdtUser.Name = "EdtUser";
        this.EdtUser.Size = new System.Drawing.Size(98, 21);
        this.EdtUser.TabIndex = 3;
        // 
        // LblUser
        // 
        this.LblUser.AutoSize = true;
        this.LblUser.BackColor = System.Drawing.Color.Transparent;
        this.LblUser.Location = new System.Drawing.Point(310, 9);
        this.LblUser.Name = "LblUser";
        this.LblUser.Size = new System.Drawing.Size(33, 15);
        this.LblUser.TabIndex = 2;
        this.LblUser.Text = "User";
        // 
        // EdtServer
        // 
        this.EdtServer.Location = new System.Drawing.Point(0, 31);
        this.EdtServer.Name = "EdtServer";
        this.EdtServer.Size = new System.Drawing.Size(303, 21);
        this.EdtServer.TabIndex = 1;
        // 
        // LblServer
        // 
        this.LblServer.AutoSize = true;
        this.LblServer.BackColor = System.Drawing.Color.Transparent;
        this.LblServer.Location = new System.Drawing.Point(3, 9);
        this.LblServer.Name = "LblServer";
        this.LblServer.Size = new System.Drawing.Size(42, 15);
        this.LblServer.TabIndex = 0;
        this.LblServer.Text = "Server";
        // 
        // TimConnection
        // 
        this.TimConnection.Enabled = true;
        this.TimConnection.Interval = 500;
        this.TimConnection.Tick += new System.EventHandler(this.TimConnection_Tick);
        // 
        // TimProcessing
        // 
        this.TimProcessing.Tick += new System.EventHandler(this.TimProcessing_Tick);
        // 
        // SvdFile
        // 
        this.SvdFile.Filter = "(*.CSV)|*.csv|(*.TXT)|*.txt|(*.*)|*.*";
        // 
        // FrmChild
        // 
        this.AllowDrop = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(701, 319);
        this.Controls.Add(this.PnlRemote);
        this.Controls.Add(this.SptMain);
        this.Controls.Add(this.PnlLocal);
        this.Controls.Add(this.PnlStatus);
        this.Controls.Add(this.PnlServer);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
        this.Name = "FrmChild";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "FrmChild";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChild_FormClosing);
        this.Shown += new System.EventHandler(this.FrmChild_Shown);
        this.ResizeEnd += new System.EventHandler(this.FrmChild_ResizeEnd);
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FrmChild_DragDrop);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FrmChild_DragEnter);
        this.Resize += new System.EventHandler(this.FrmChild_Resize);
        this.PnlStatus.ResumeLayout(false);
        this.PnlLocal.ResumeLayout(false);
        this.PopLocal.ResumeLayout(false);
        this.PnlLocalFolder.ResumeLayout(false);
        this.PnlLocalFolder.PerformLayout();
        this.PnlRemote.ResumeLayout(false);
        this.PopRemote.ResumeLayout(false);
        this.PnlRemoteFolder.ResumeLayout(false);
        this.PnlRemoteFolder.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.PctSFTP)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.PctConnected)).EndInit();
        this.PnlServer.ResumeLayout(false);
        this.PnlServer.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel PnlServer;
    private System.Windows.Forms.Label LblServer;
    private System.Windows.Forms.TextBox EdtUser;
    private System.Windows.Forms.Label LblUser;
    private System.Windows.Forms.TextBox EdtServer;
    private System.Windows.Forms.TextBox EdtPort;
    private System.Windows.Forms.Label LblPort;
    private System.Windows.Forms.TextBox EdtPassword;
    private System.Windows.Forms.Label LblPassword;
    private System.Windows.Forms.Button BtnConnect;
    private System.Windows.Forms.FolderBrowserDialog FbdFolder;
    private System.Windows.Forms.ImageList ImlFiles;
    private System.Windows.Forms.Timer TimLocalScan;
    private System.Windows.Forms.Panel PnlStatus;
    private System.Windows.Forms.Panel PnlLocal;
    private System.Windows.Forms.ListView LisLocal;
    private System.Windows.Forms.ColumnHeader ColLocalName;
    private System.Windows.Forms.ColumnHeader ColLocalSize;
    private System.Windows.Forms.ColumnHeader ColLocalDate;
    private System.Windows.Forms.ColumnHeader ColLocalPath;
    private System.Windows.Forms.Panel PnlLocalFolder;
    private System.Windows.Forms.Button BtnLocalFolderSelect;
    private System.Windows.Forms.Button BtnLocalFolderList;
    private System.Windows.Forms.ComboBox CbbLocalFolder;
    private System.Windows.Forms.Label LblLocalFolder;
    private System.Windows.Forms.Splitter SptMain;
    private System.Windows.Forms.Panel PnlRemote;
    private System.Windows.Forms.ListView LisRemote;
    private System.Windows.Forms.ColumnHeader ColRemoteName;
    private System.Windows.Forms.ColumnHeader ColRemoteSize;
    private System.Windows.Forms.ColumnHeader ColRemoteDate;
    private System.Windows.Forms.ColumnHeader ColRemotePath;
    private System.Windows.Forms.Panel PnlRemoteFolder;
    private System.Windows.Forms.ComboBox CbbRemoteFolder;
    private System.Windows.Forms.Button BtnRemoteFolderList;
    private System.Windows.Forms.Label LblRemoteFolder;
    private System.Windows.Forms.Button BtnLocalParent;
    private System.Windows.Forms.Timer TimRemoteScan;
    private System.Windows.Forms.Button BtnRemoteParent;
    private System.Windows.Forms.PictureBox PctConnected;
    private System.Windows.Forms.Timer TimConnection;
    private System.Windows.Forms.ToolTip TolTip;
    private System.Windows.Forms.ColumnHeader ColLocalType;
    private System.Windows.Forms.ColumnHeader ColRemoteType;
    private System.Windows.Forms.Timer TimProcessing;
    private System.Windows.Forms.Label LblProcessing;
    private System.Windows.Forms.Button BtnStop;
    private System.Windows.Forms.ContextMenuStrip PopLocal;
    private System.Windows.Forms.ToolStripMenuItem PopLocalListFiles;
    private System.Windows.Forms.ToolStripMenuItem PopLocalSelectAll;
    private System.Windows.Forms.ToolStripMenuItem PopLocalInvertSelection;
    private System.Windows.Forms.ToolStripSeparator PopLocalLine01;
    private System.Windows.Forms.ToolStripMenuItem PopLocalCreateFolder;
    private System.Windows.Forms.ToolStripMenuItem PopLocalRename;
    private System.Windows.Forms.ToolStripMenuItem PopLocalDelete;
    private System.Windows.Forms.ToolStripMenuItem PopLocalUpload;
    private System.Windows.Forms.ToolStripSeparator PopLocalLine02;
    private System.Windows.Forms.ToolStripMenuItem PopLocalProperties;
    private System.Windows.Forms.ContextMenuStrip PopRemote;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteListFiles;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteSelectAll;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteInvertSelection;
    private System.Windows.Forms.ToolStripSeparator PopRemoteLine01;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteCreateFolder;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteRename;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteDelete;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteDownload;
    private System.Windows.Forms.ToolStripSeparator PopRemoteLine02;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteProperties;
    private System.Windows.Forms.ToolStripMenuItem PopLocalCopyContent;
    private System.Windows.Forms.ToolStripMenuItem PopLocalSaveContent;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteCopyContent;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteSaveContent;
    private System.Windows.Forms.SaveFileDialog SvdFile;
    private System.Windows.Forms.ProgressBar PrbProgress;
    private System.Windows.Forms.Button BtnFTPSettings;
    private System.Windows.Forms.PictureBox PctSFTP;
    private System.Windows.Forms.ToolStripMenuItem PopLocalShred;
    private System.Windows.Forms.ToolStripMenuItem PopRemoteShred;
    private System.Windows.Forms.ToolStripSeparator PopLocalLine03;
    private System.Windows.Forms.ToolStripSeparator PopRemoteLine03;
    private System.Windows.Forms.Button BtnDisconnect;
}
}
