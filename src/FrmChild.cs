/*
 * Drives one connection tab of an FTP/SFTP client: a local file list and a remote file list side
 * by side, with server fields on top and a status panel with progress and a Stop button below.
 * Folder listings run in the background through ClassDirectory or the current FTP client, while
 * timers copy each batch of new scan results into the ListViews. Connects, uploads, downloads,
 * deletes and shreds run on one worker thread (m_tProcessThread), which calls back into the UI
 * through Invoke. Menus, keys, the parent window and the workers all go through PerformAction,
 * whose Perform methods build the shared m_tlFiles work list on the UI thread before they start
 * the matching Process method. PnlStatus visibility doubles as the busy flag, m_bStopProcessing
 * carries a Stop request into running loops, and m_bRecentFolderUpdate keeps programmatic changes
 * to the folder boxes from starting a listing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
#pragma warning disable 0168 // unused local variable


namespace FTP
{
public partial class FrmChild : Form
{
    /// <summary>
    /// Named requests that menus, keys, the parent window and the worker threads pass to
    /// PerformAction, which maps each handled value to a handler or a Perform method.
    /// </summary>
    public  enum  ActionType
    {
        Connect,
        SelectAllLocal,
        InvertSelectionLocal,
        ClearFoldersLocal,
        RefreshLocal,
        SelectAllRemote,
        InvertSelectionRemote,
        ClearFoldersRemote,
        RefreshRemote,
        Rename,
        CreateFolder,
        Delete,
        Shred,
        Upload,
        Download,
        FTPSettings,
        Print,
        Properties,
        SaveChanges,
        SwitchLayout,
        UpdateTitles,
        UpdateSettings,
        UpdateLayout,
        SetLanguage
    }

    /// <summary>
    /// Translation source: SetLanguage reads every visible text and message from it by key, passing
    /// the English text as the default.
    /// </summary>
    private ClassInit          m_tLanguage;

    /// <summary>
    /// Application options that supply charsets, startup folders, confirmation and logging
    /// switches, transfer block size, shred iterations, sort orders and layout; the column click
    /// handlers write sort orders back into it.
    /// </summary>
    private ClassOptions       m_tOptions;
    /// <summary>
    /// This form's own color set, copied from the option colors in the constructor and refreshed
    /// from them in PerformUpdateSettings.
    /// </summary>
    private ClassFormColors    m_tFormColors;
    /// <summary>
    /// Local side: lists folders for LisLocal, collects files recursively for upload and shred, and
    /// does local delete, rename, folder creation and shredding.
    /// </summary>
    private ClassDirectory     m_tDirectory;
    /// <summary>
    /// Plain FTP client. It and the SFTP client below both live for the whole form, and
    /// GetCurrentFTPClient picks one of them by m_bUseSFTP.
    /// </summary>
    private ClassFTP           m_tFTP;
    private ClassFTPS          m_tSFTP;
    /// <summary>
    /// The single worker thread for connect, delete, shred, upload and download. TimProcessing
    /// watches it to unlock the controls, and BtnStop_Click waits for it.
    /// </summary>
    private Thread             m_tProcessThread;
    private FrmFTP             m_tFormParent;

    /// <summary>
    /// Work list for the worker thread. PerformDelete, PerformGetLocalFiles or
    /// PerformGetRemoteFiles rebuild it on the UI thread right before a thread starts, and the busy
    /// check keeps it from being rebuilt while a worker reads it.
    /// </summary>
    private List<ClassFTPFileEntry>  m_tlFiles;

    /// <summary>
    /// Tab that shows this form in the parent window. PerformUpdateTitles copies the title into it
    /// whenever it is set.
    /// </summary>
    public  TabPage                   m_tTabPage;
    /// <summary>
    /// Path of the loaded or saved settings file; while it is empty the tab is titled as unnamed.
    /// </summary>
    public  string                    m_sFileName;

    /// <summary>
    /// Current tab title, used in every message box caption through GetRequestTitle.
    /// </summary>
    private String             m_sTitle;

    /// <summary>
    /// Translated messages filled by SetLanguage. Several are format strings whose placeholders the
    /// callers fill with String.Format, such as item position, item count, byte counts and file
    /// name.
    /// </summary>
    private String             m_sMUnnamed;
    private String             m_sMConnectionFailed;
    private String             m_sMConnecting;
    private String             m_sMFailedToLoad;
    private String             m_sMFailedToSave;
    private String             m_sMRename;
    private String             m_sMRenameMessage;
    private String             m_sMRenameFailed;
    private String             m_sMCreateFolder;
    private String             m_sMCreateFolderMessage;
    private String             m_sMCreateFolderFailed;
    private String             m_sMDeleting;
    private String             m_sMSureToDelete;
    private String             m_sMDeleteFailed;
    private String             m_sMShredding;
    private String             m_sMSureToShred;
    private String             m_sMShreddingFailed;
    private String             m_sMAnalyzing;
    private String             m_sMSureToReplace;
    private String             m_sMUploading;
    private String             m_sMUploadFailed;
    private String             m_sMDownloading;
    private String             m_sMDownloadFailed;
    private String             m_sMLocalFolder;
    private String             m_sMLocalFolderEmpty;
    private String             m_sMRemoteFolder;
    private String             m_sMRemoteFolderEmpty;

    private Boolean            m_bTerminate;
    private Boolean            m_bTerminateResponse;
    /// <summary>
    /// True when the local and remote panels sit side by side and false when they are stacked;
    /// PerformSwitchLayout flips it.
    /// </summary>
    private Boolean            m_bVerticalLayout;
    /// <summary>
    /// Set around programmatic changes to the folder boxes, so that their SelectedIndexChanged
    /// handlers return without starting a listing.
    /// </summary>
    private Boolean            m_bRecentFolderUpdate;
    /// <summary>
    /// Set while SizePanels or SizeListViewColumns resizes controls, so the Resize and
    /// SplitterMoved handlers do not start the sizing again from inside itself.
    /// </summary>
    private Boolean            m_bResizeUpdate;
    /// <summary>
    /// Stop request. BtnStop_Click sets it, and the worker loops and the DoEvents loops that
    /// collect files read it. Each new operation clears it before it starts.
    /// </summary>
    private Boolean            m_bStopProcessing;
    /// <summary>
    /// Chooses the SFTP client over the plain FTP client. It is set from the settings dialog or
    /// from a loaded settings file.
    /// </summary>
    private Boolean            m_bUseSFTP;
    /// <summary>
    /// Set by ProcessConnect on the worker thread after a successful connect with auto listing on.
    /// TimProcessing_Tick turns it into a remote listing on the UI thread.
    /// </summary>
    private Boolean            m_bRemoteRefreshNeeded;


/// *************************************************************************
/// *                                                                       *
/// * F r m C h i l d                                                       *
/// *                                                                       *
/// *************************************************************************

public  FrmChild( Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, FrmFTP tParent )
{
    // The designer controls are built first, because every step below touches them.
    InitializeComponent();

    Font = tFont;

    m_tLanguage = tLanguage;

    m_tOptions = tOptions;
    // Each child works on its own copy of the color set, so AssignColorsToForm in
    // PerformUpdateSettings changes this form only.
    m_tFormColors = m_tOptions.m_tFormColors.CreateCopy();
    m_tFormColors.AddButtonPanel( PnlStatus );

    // Directories are included so folders appear in the listing, and the extension filter from the
    // options is parsed into a fresh list for each of the three scanners.
    m_tDirectory = new ClassDirectory( m_tOptions.m_sCharsetInternal );
    m_tDirectory.m_bIncludeDirectories = true;
    m_tDirectory.m_slAllowedExtensions = new List<String>( m_tDirectory.StringToExtensions( m_tOptions.m_sFileExtensions ) );

    m_tFTP = new ClassFTP( m_tOptions.m_sCharsetInternal );
    m_tFTP.m_bIncludeDirectories = true;
    m_tFTP.m_slAllowedExtensions = new List<String>( m_tDirectory.StringToExtensions( m_tOptions.m_sFileExtensions ) );
    // Only the plain FTP client gets a client charset here, validated first through CheckCharset.
    m_tFTP.SetClientCharset( m_tOptions.CheckCharset( m_tOptions.m_sCharset ) );

    m_tSFTP = new ClassFTPS( m_tOptions.m_sCharsetInternal );
    m_tSFTP.m_bIncludeDirectories = true;
    m_tSFTP.m_slAllowedExtensions = new List<String>( m_tDirectory.StringToExtensions( m_tOptions.m_sFileExtensions ) );

    m_tFormParent = tParent;
    m_tTabPage = null;

    m_tProcessThread = null;
    m_tlFiles = new List<ClassFTPFileEntry>();

    m_sFileName = "";
    m_bTerminate = false;
    m_bTerminateResponse = false;
    m_bVerticalLayout = true;
    m_bStopProcessing = false;
    m_bResizeUpdate = false;
    m_bUseSFTP = false;
    m_bRemoteRefreshNeeded = false;

    // Zum Verhindern von ListView-Flackern die doppelte Pufferung einschalten
    Type tType = LisLocal.GetType();
    // ListView.DoubleBuffered is protected, so it is reached through reflection with
    // BindingFlags.NonPublic. Double buffering cuts flicker while scan results are appended on
    // every timer tick.
    PropertyInfo tDoubeBufferedProperty = tType.GetProperty( "DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic );
    tDoubeBufferedProperty.SetValue( LisLocal, true, null);

    Type tType2 = LisRemote.GetType();
    PropertyInfo tDoubeBufferedProperty2 = tType2.GetProperty( "DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic );
    tDoubeBufferedProperty2.SetValue( LisRemote, true, null);

    // The order matters here. DialogInit fixes the layout and the startup folders, SetLanguage
    // fills the message strings, and only then can PerformUpdateSettings build titles from those
    // strings, such as the empty-folder labels.
    DialogInit();
    SetLanguage();
    PerformUpdateSettings( false );
    // Scales the 16-pixel list icons to the screen DPI through CalcDPIValue.
    m_tOptions.ScaleImageList( ref ImlFiles, m_tOptions.CalcDPIValue( 16 ), m_tOptions.CalcDPIValue( 16 ) );

}


/// *************************************************************************
/// *                                                                       *
/// * D i a l o g I n i t                                                   *
/// *                                                                       *
/// *************************************************************************

private void  DialogInit()
{
    // A known start state is forced because PerformSwitchLayout toggles. A single toggle then
    // gives the stored stacked layout when the option asks for it.
    m_bVerticalLayout = true;
    if( m_tOptions.m_bVerticalLayout == false )
    {
        PerformSwitchLayout();
    }

    // The guard keeps the startup folders written into the boxes from starting a listing.
    m_bRecentFolderUpdate = true;
    CbbLocalFolder.Text = m_tOptions.m_sLocalStartupFolder;
    CbbRemoteFolder.Text = m_tOptions.m_sRemoteStartupFolder;
    m_bRecentFolderUpdate = false;
    
    // The context menus use the system menu font instead of the form font.
    PopLocal.Font = SystemFonts.MenuFont;
    PopRemote.Font = SystemFonts.MenuFont;
}


#region -> Child Form Events

/// *************************************************************************
/// *                                                                       *
/// * F r m C h i l d _ S h o w n                                           *
/// *                                                                       *
/// *************************************************************************

private void  FrmChild_Shown( object tSender, EventArgs tEvent )
{
    // Sizes the panels and columns once the form has its displayed size.
    PerformAction( ActionType.UpdateLayout );
}


/// *************************************************************************
/// *                                                                       *
/// * FrmChild_DragEnter                                                    *
/// *                                                                       *
/// *************************************************************************

private void  FrmChild_DragEnter( System.Object sender, System.Windows.Forms.DragEventArgs e )
{
    // Any drag is accepted as a copy; FrmChild_DragDrop decides what the drop means.
    e.Effect = DragDropEffects.Copy; 
}


/// *************************************************************************
/// *                                                                       *
/// * FrmChild_DragDrop                                                     *
/// *                                                                       *
/// *************************************************************************

private void  FrmChild_DragDrop( System.Object sender, System.Windows.Forms.DragEventArgs e )
{
    String[] sDroppedFiles;
    Boolean bResult = false;

    // FileDrop data is an array of paths. Any other data format gives null and ends the handler.
    sDroppedFiles = (String[]) e.Data.GetData( DataFormats.FileDrop );
    if( sDroppedFiles == null )
    {
        return;
    }
    // Only the first dropped path is tried, and only an existing folder is listed in the local
    // panel.
    if( sDroppedFiles.Length > 0 )
    {
        bResult = ListFolderContent( sDroppedFiles[ 0 ] );
    }
    // Anything else, such as a dropped file or an empty array, goes to the parent window's own
    // drop handler.
    if( bResult == false )
    {
        m_tFormParent.FrmFTP_DragDrop( sender, e );
    }
}


/// *************************************************************************
/// *                                                                       *
/// * FrmChild_Resize                                                       *
/// *                                                                       *
/// *************************************************************************

private void  FrmChild_Resize( object tSender, EventArgs tEvent )
{
    // Skipped while SizePanels itself changes sizes, because those changes raise Resize again.
    if( m_bResizeUpdate == false )
    {
        SizePanels();
    }
}


/// *************************************************************************
/// *                                                                       *
/// * SptMain_SplitterMoved                                                 *
/// *                                                                       *
/// *************************************************************************

private void SptMain_SplitterMoved( object sender, SplitterEventArgs e )
{
    // Moving the splitter changes only the panel widths, so only the list columns are refit.
    if ( m_bResizeUpdate == false )
    {
        SizeListViewColumns();
    }
}


/// *************************************************************************
/// *                                                                       *
/// * FrmChild_ResizeEnd                                                    *
/// *                                                                       *
/// *************************************************************************

private void FrmChild_ResizeEnd(Object tSender, EventArgs tEvent)
{
}


/// *************************************************************************
/// *                                                                       *
/// * FrmChild_FormClosing                                                  *
/// *                                                                       *
/// *************************************************************************

private void  FrmChild_FormClosing( System.Object sender, System.Windows.Forms.FormClosingEventArgs e )
{
    // Tells the parent window that it may terminate.
    m_tFormParent.m_bTerminateAllowed = true;

    // The processing timer is stopped first, so its tick cannot unlock controls or start a remote
    // listing while the worker is being stopped.
    TimProcessing.Enabled = false;
    if( m_tProcessThread != null )
    {
        if( m_tProcessThread.IsAlive )
        {
            m_bStopProcessing = true;
            m_tProcessThread.Abort();
        }
    }
    // The local scan and both remote scans are stopped, and both connections are closed whichever
    // protocol is in use.
    TimLocalScan.Enabled = false;
    m_tDirectory.StopScanning();

    TimRemoteScan.Enabled = false;
    m_tFTP.StopScanning();
    m_tFTP.CloseFTPConnection();

    m_tSFTP.StopScanning();
    m_tSFTP.CloseFTPConnection();

    if( m_bTerminate == true )
    {
        if( m_bTerminateResponse == false )
        {
            m_bTerminate = true;
            m_tFormParent.m_bTerminateAllowed = false;
            e.Cancel = true;
        }
    }
    // Removes this form's tab from the parent window.
    m_tFormParent.RemoveMDIChildTab( this );
    e.Cancel = false;
}

#endregion


#region -> Control Events

/// *************************************************************************
/// *                                                                       *
/// * BtnFTPSettings_Click                                                  *
/// *                                                                       *
/// *************************************************************************

private void  BtnFTPSettings_Click( System.Object sender, EventArgs e )
{
    FrmFTPSettings      FTPSettingsForm = new FrmFTPSettings( Font, m_tLanguage, m_tOptions );
    ClassFTPSettings    tFTPSettings = new ClassFTPSettings( m_tOptions.m_sCharset );
    ClassFTPBase        tCurrentFTP = GetCurrentFTPClient();
    Int32               lPort;
    Boolean             bPreviousSFTP = m_bUseSFTP; ;

    // TryParse leaves 0 for empty or non-numeric text such as abc. A 0 is replaced by the default
    // port, which is also written back into the box.
    Int32.TryParse( EdtPort.Text, out lPort );
    if( lPort == 0 )
    {
        lPort = ClassFTPBase.CLASSFTP_PORT_DEF;
        EdtPort.Text = ClassFTPBase.CLASSFTP_PORT_DEF.ToString();
    }

    // Starts from the client's stored settings and overlays the four text boxes, so the dialog
    // shows edits the user has not applied yet.
    tCurrentFTP.GetFTPSettingsDelg( ref tFTPSettings );
    tFTPSettings.FTPServer = EdtServer.Text;
    tFTPSettings.FTPUser = EdtUser.Text;
    tFTPSettings.FTPPassword = EdtPassword.Text;
    tFTPSettings.FTPPort = lPort;

    FTPSettingsForm.InitSettings( tFTPSettings );

    // Formular aufrufen
    if( FTPSettingsForm.ShowDialog() == DialogResult.OK )
    {
        FTPSettingsForm.StoreSettings( ref tFTPSettings );

        // m_bUseSFTP is updated first, so GetCurrentFTPClient hands the new settings to the newly
        // chosen client.
        m_bUseSFTP = tFTPSettings.FTPUseSFTP;
        GetCurrentFTPClient().SetFTPSettingsDelg( tFTPSettings );

        // When the protocol changed, the remote entries listed by the other client are cleared,
        // because double-click and transfers would now go through the new client.
        if( m_bUseSFTP != bPreviousSFTP )
        {
            ClearFileListView( LisRemote );
        }

        // The dialog may change the server, user, password or port, so the boxes are refreshed
        // from the stored settings.
        EdtServer.Text = tFTPSettings.FTPServer;
        EdtUser.Text = tFTPSettings.FTPUser;
        EdtPassword.Text = tFTPSettings.FTPPassword;
        EdtPort.Text = tFTPSettings.FTPPort.ToString();
    }
}


/// *************************************************************************
/// *                                                                       *
/// * BtnConnect_Click                                                      *
/// *                                                                       *
/// *************************************************************************

private void  BtnConnect_Click( System.Object sender, EventArgs e )
{
    ClassFTPBase tFTPClass = GetCurrentFTPClient();

    // Cancels any running operation and unlocks the controls before a new connect starts.
    StopProgress();

    Int32 lPort;
    Int32.TryParse( EdtPort.Text, out lPort );
    if( lPort == 0 )
    {
        lPort = ClassFTPBase.CLASSFTP_PORT_DEF;
        EdtPort.Text = ClassFTPBase.CLASSFTP_PORT_DEF.ToString();
    }

    // The icon is hidden right away; TimConnection_Tick shows it again once IsConnectedDelg
    // reports true.
    PctConnected.Visible = false;
    // When the client rejects the parameters, nothing starts and the controls stay enabled.
    if( tFTPClass.SetFTPConnectionParametersDelg( EdtServer.Text, EdtUser.Text, EdtPassword.Text, lPort ) )
    {
        SetProgressMessage( m_sMConnecting + ": '" + EdtServer.Text + "'", 0, false );

        // The connect runs on the worker thread so the window keeps painting; TimProcessing
        // unlocks the controls when the thread ends.
        m_tProcessThread = new Thread( new ThreadStart( ProcessConnect ) );
        m_tProcessThread.Start();

        TimProcessing.Enabled = true;
        // bNoStatus false shows PnlStatus, which marks the form busy for IsCurrentlyBusy until the
        // thread ends.
        EnableButtons( false, false );
    }
}


/// *************************************************************************
/// *                                                                       *
/// * BtnDisconnect_Click                                                   *
/// *                                                                       *
/// *************************************************************************

private void BtnDisconnect_Click( System.Object sender, EventArgs e )
{
    ClassFTPBase tFTPClass = GetCurrentFTPClient();

    StopProgress();

    // The icon is hidden only when the client reports that it closed the connection; in any other
    // case TimConnection keeps it in line with the real state.
    if( tFTPClass.CloseFTPConnectionDelg() )
    {
        PctConnected.Visible = false;
    }
}


#region -> ListView, Local Popup Menu Events

/// *************************************************************************
/// *                                                                       *
/// * PopLocalSelectAll_Click                                               *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalSelectAll_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.SelectAllLocal );
}


/// *************************************************************************
/// *                                                                       *
/// * PopLocalInvertSelection_Click                                         *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalInvertSelection_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.InvertSelectionLocal );
}


/// *************************************************************************
/// *                                                                       *
/// * PopLocalCopyContent_Click                                             *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalCopyContent_Click( System.Object sender, EventArgs e )
{
    // Shared by both context menus: LisLocal is used when it has the focus, and LisRemote in every
    // other case.
    String sText;
    ListView tListView = LisRemote;

    if( LisLocal.Focused )
    {
        tListView = LisLocal;
    }

    sText = m_tOptions.ListViewToText( tListView );
    // Clipboard.SetText throws on an empty string, so an empty list leaves the clipboard as it is.
    if( sText != "" )
    {
        Clipboard.SetText( sText );
    }
}


/// *************************************************************************
/// *                                                                       *
/// * PopLocalSaveContent_Click                                             *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalSaveContent_Click( System.Object sender, EventArgs e )
{
    FrmMessageBox tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    ListView      tListView = LisRemote;
    String        sText;

    if( LisLocal.Focused )
    {
        tListView = LisLocal;
    }

    // An empty list has nothing to save, so the save dialog is not shown at all.
    sText = m_tOptions.ListViewToText( tListView );
    if( sText != "" )
    {
        try
        {
            if ( SvdFile.ShowDialog() == DialogResult.OK )
            {
                // The text is written in the user charset. An unknown charset name or a failed
                // write lands in the catch and is reported with the chosen file name.
                File.WriteAllText( SvdFile.FileName, sText, Encoding.GetEncoding( m_tOptions.m_sCharset ) );
            }
        }

        catch( Exception )
        {
            tMsgBox.DoMessageBox( m_sMFailedToSave + ": " + SvdFile.FileName, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
        }
    }
}



/// *************************************************************************
/// *                                                                       *
/// * PopLocalCreateFolder_Click                                            *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalCreateFolder_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.CreateFolder );
}


/// *************************************************************************
/// *                                                                       *
/// * PopLocalRename_Click                                                  *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalRename_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.Rename );
}


/// *************************************************************************
/// *                                                                       *
/// * PopLocalDelete_Click                                                  *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalDelete_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.Delete );
}


/// *************************************************************************
/// *                                                                       *
/// * PopLocalShred_Click                                                   *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalShred_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.Shred );
}


/// *************************************************************************
/// *                                                                       *
/// * PopLocalUpload_Click                                                  *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalUpload_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.Upload );
}


/// *************************************************************************
/// *                                                                       *
/// * PopLocalProperties_Click                                              *
/// *                                                                       *
/// *************************************************************************

private void  PopLocalProperties_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.Properties );
}

#endregion


#region -> ListView, Local Events

/// *************************************************************************
/// *                                                                       *
/// * LisLocal_KeyUp                                                        *
/// *                                                                       *
/// *************************************************************************

private void  LisLocal_KeyUp( System.Object sender, System.Windows.Forms.KeyEventArgs e )
{
    // This handler serves both lists, so sender decides the side for Ctrl+A and Ctrl+I.
    if ( e.Control == true && e.KeyCode == Keys.A )
    {
        if ( sender == LisRemote )
        {
            PerformAction( ActionType.SelectAllRemote );
        }
        else
        {
            PerformAction( ActionType.SelectAllLocal );
        }
    }
    if ( e.Control == true && e.KeyCode == Keys.I )
    {
        if ( sender == LisRemote )
        {
            PerformAction( ActionType.InvertSelectionRemote );
        }
        else
        {
            PerformAction( ActionType.InvertSelectionLocal );
        }
    }
    // The Delete key leaves the side to PerformDelete, which checks which list has the focus.
    if ( e.KeyCode == Keys.Delete )
    {
        PerformAction( ActionType.Delete );
    }
}


/// *************************************************************************
/// *                                                                       *
/// * BtnLocalFolderSelect_Click                                            *
/// *                                                                       *
/// *************************************************************************

private void  BtnLocalFolderSelect_Click( System.Object sender, EventArgs e )
{
    // The dialog starts in the typed folder only when that folder exists, so a mistyped or stale
    // path never reaches SelectedPath.
    if( ( CbbLocalFolder.Text != "" )  &&  ( Directory.Exists( CbbLocalFolder.Text ) ) )
    {
        FbdFolder.SelectedPath = CbbLocalFolder.Text;
    }

    if ( FbdFolder.ShowDialog() == DialogResult.OK )
    {
        // The guard keeps both Text writes from starting a listing before the trailing separator
        // has been added.
        m_bRecentFolderUpdate = true;
        CbbLocalFolder.Text = FbdFolder.SelectedPath;
        // A trailing separator keeps recent entries uniform, because AddRecentFolderToComboBox
        // matches exact strings: C:\data and C:\data\ would otherwise become two entries.
        CbbLocalFolder.Text = m_tDirectory.AddPathSeparator( CbbLocalFolder.Text );
        m_bRecentFolderUpdate = false;

        AddRecentFolderToComboBox( CbbLocalFolder, CbbLocalFolder.Text, true );

        // With auto listing on, the chosen folder is listed right away.
        if( m_tOptions.m_bAutoConnectList == true )
        {
            BtnLocalFolderList_Click( sender, e );
        }
    }
}


/// *************************************************************************
/// *                                                                       *
/// * BtnLocalFolderList_Click                                              *
/// *                                                                       *
/// *************************************************************************

private void  BtnLocalFolderList_Click( System.Object sender, EventArgs e )
{
    // A running scan is stopped first, so it cannot keep appending to the results of the new scan.
    if( m_tDirectory.IsScanning() == true )
    {
        m_tDirectory.StopScanning();
    }
    TimLocalScan.Enabled = false;

    // Clearing is required because UpdateLocalFileList uses the item count as the next index into
    // the scan results; leftover items would hide the same number of new entries.
    ClearFileListView( LisLocal );

    // Resets the scanner to a flat listing, because PerformGetLocalFiles switches the same object
    // to recursive scans.
    m_tDirectory.m_bIncludeDirectories = true;
    m_tDirectory.m_bSearchSubFolders = false;
    // When the scan does not start, the list stays empty and the folder is not added to the recent
    // list.
    if( m_tDirectory.StartScanning( CbbLocalFolder.Text ) == true )
    {
        // bNoStatus true locks the server controls but leaves the status panel hidden, so a
        // listing does not count as busy.
        EnableButtons( false, true );
        TimLocalScan.Enabled = true;

        AddRecentFolderToComboBox( CbbLocalFolder, CbbLocalFolder.Text, true );
    }
}


/// *************************************************************************
/// *                                                                       *
/// * BtnLocalParent_Click                                                  *
/// *                                                                       *
/// *************************************************************************

private void  BtnLocalParent_Click( System.Object sender, EventArgs e )
{
    String   sFolder = CbbLocalFolder.Text;

    // Only an existing folder is walked up.
    if( ( sFolder == "" )  ||  ( Directory.Exists( sFolder ) == false ) )
    {
        return;
    }

    // A trailing separator is stripped first, because GetDirectoryName of C:\data\sub\ gives
    // C:\data\sub itself. Traced: C:\data\sub\ becomes C:\data\sub, then C:\data, and C:\data\
    // after AddPathSeparator below.
    if( sFolder[ sFolder.Length - 1 ] == m_tOptions.m_sPathSeparator[ 0 ] )
    {
        sFolder = Path.GetDirectoryName( sFolder );
    }
    sFolder = Path.GetDirectoryName( sFolder );

    // At a root such as C:\, GetDirectoryName returns null, Directory.Exists(null) is false, and
    // the handler stops there.
    if( ( sFolder == "" )  ||  ( Directory.Exists( sFolder ) == false ) )
    {
        return;
    }

    // The guard stops SelectedIndexChanged from starting a second listing; the listing below is
    // started directly.
    m_bRecentFolderUpdate = true;
    sFolder = m_tDirectory.AddPathSeparator( sFolder );
    CbbLocalFolder.Text = sFolder;
    m_bRecentFolderUpdate = false;

    BtnLocalFolderList_Click( sender, e );
}


/// *************************************************************************
/// *                                                                       *
/// * CbbLocalFolder_SelectedIndexChanged                                   *
/// *                                                                       *
/// *************************************************************************

private void  CbbLocalFolder_SelectedIndexChanged( System.Object sender, EventArgs e )
{
    // Ignored for programmatic changes and while a scan runs, so picking a recent folder lists it
    // only when the scanner is idle.
    if( ( m_bRecentFolderUpdate == true )  ||  ( m_tDirectory.IsScanning() == true ) )
    {
        return;
    }

    BtnLocalFolderList_Click( sender, e );
}


/// *************************************************************************
/// *                                                                       *
/// * TimLocalScan_Tick                                                     *
/// *                                                                       *
/// *************************************************************************

private void  TimLocalScan_Tick( System.Object sender, EventArgs e )
{
    // Each tick appends the new scan results and refreshes the file and folder counts in both
    // labels.
    UpdateLocalFileList();
    PerformUpdateListViewTitles();

    // Once the scan has ended, the controls come back and the timer stops. With automatic sorting
    // on, the sort order stored by the last column click is applied.
    if( m_tDirectory.IsScanning() == false )
    {
        EnableButtons( true, true );
        TimLocalScan.Enabled = false;

        if( m_tOptions.m_bAutomaticSort == true )
        {
            // BeginUpdate and EndUpdate wrap the sort so the list repaints only once.
            LisLocal.BeginUpdate();
            ClassItemCompare tComparer = m_tOptions.GetListViewSorter( LisLocal );
            if( tComparer != null )
            {
                tComparer.SortListViewBySortOrder( LisLocal, m_tOptions.m_iLocalSortOrder );
            }
            LisLocal.EndUpdate();
        }
    }
}


/// *************************************************************************
/// *                                                                       *
/// * LisLocal_DoubleClick                                                  *
/// *                                                                       *
/// *************************************************************************

private void  LisLocal_DoubleClick( System.Object sender, EventArgs e )
{
    try
    {
        if( LisLocal.SelectedItems.Count > 0 )
        {
            // The Path column, set to width 0 in the designer, holds the full path used for
            // opening and navigating.
            String sFilePath = LisLocal.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text;

            // Files are opened through StartProcess; folders become the new local folder and are
            // listed.
            if( File.Exists( sFilePath ) == true )
            {
                m_tOptions.StartProcess( sFilePath );
            }
            else if( Directory.Exists( sFilePath ) == true )
            {
                CbbLocalFolder.Text = m_tDirectory.AddPathSeparator( sFilePath );
                BtnLocalFolderList_Click( sender, e );
            }
        }
    }

    catch( Exception )
    {
    }
}


/// *************************************************************************
/// *                                                                       *
/// * LisLocal_ColumnClick                                                  *
/// *                                                                       *
/// *************************************************************************

private void  LisLocal_ColumnClick( System.Object sender, ColumnClickEventArgs e )
{
    // Sorting is refused during a scan, while items are still being appended.
    if( m_tDirectory.IsScanning() == true )
    {
        return;
    }

    ClassItemCompare tComparer = m_tOptions.GetListViewSorter( LisLocal );
    if( tComparer != null )
    {
        tComparer.Column.IncludeImageIndex = true;
        tComparer.SortListViewByColumnIndex( LisLocal, e.Column );

        // The resulting order is stored only when automatic sorting is on, so that
        // TimLocalScan_Tick applies it again to the next listing.
        if( m_tOptions.m_bAutomaticSort == true )
        {
            m_tOptions.m_iLocalSortOrder = tComparer.ColumnToSortOrder( tComparer.Column );
        }
    }
}

#endregion


#region -> ListView, Remote Popup Menu Events

/// *************************************************************************
/// *                                                                       *
/// * PopRemoteSelectAll_Click                                              *
/// *                                                                       *
/// *************************************************************************

private void  PopRemoteSelectAll_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.SelectAllRemote );
}


/// *************************************************************************
/// *                                                                       *
/// * PopRemoteInvertSelection_Click                                        *
/// *                                                                       *
/// *************************************************************************

private void  PopRemoteInvertSelection_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.InvertSelectionRemote );
}


/// *************************************************************************
/// *                                                                       *
/// * PopRemoteDownload_Click                                               *
/// *                                                                       *
/// *************************************************************************

private void  PopRemoteDownload_Click( System.Object sender, EventArgs e )
{
    PerformAction( ActionType.Download );
}

#endregion


#region -> ListView, Remote Events

/// *************************************************************************
/// *                                                                       *
/// * PctConnected_DoubleClick                                              *
/// *                                                                       *
/// *************************************************************************

private void  PctConnected_DoubleClick( System.Object sender, EventArgs e )
{
    FrmMessageBox  tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    // Shows the server information only when the client returns some.
    String         sServerInfos = GetCurrentFTPClient().GetServerInformationDelg();

    if( sServerInfos == "" )
    {
        return;
    }

    tMsgBox.DoMessageBox( sServerInfos, GetRequestTitle() );
}


/// *************************************************************************
/// *                                                                       *
/// * BtnRemoteFolderList_Click                                             *
/// *                                                                       *
/// *************************************************************************

private void  BtnRemoteFolderList_Click( System.Object   sender, EventArgs e )
{
    ClassFTPBase tFTPClass = GetCurrentFTPClient();

    // Without a connection, a connect is started on the worker thread; this handler waits for it
    // no longer than one short sleep.
    if ( tFTPClass.IsConnectedDelg() == false )
    {
        PerformAction( ActionType.Connect );
    }

    // Gives the connect thread FTP_SLEEP_INTERVAL milliseconds. If there is still no connection
    // the handler returns, and with auto listing on the flag set by ProcessConnect lists the
    // folder later.
    if( tFTPClass.IsConnectedDelg() == false )
    {
        Thread.Sleep( ClassOptions.FTP_SLEEP_INTERVAL );
        if( tFTPClass.IsConnectedDelg() == false )
        {
            return;
        }
    }

    // Stops an earlier remote scan so it cannot append to the new listing.
    if( tFTPClass.IsScanningDelg() == true )
    {
        tFTPClass.StopScanningDelg();
    }

    TimRemoteScan.Enabled = false;
    // Cleared for the same reason as the local list: UpdateRemoteFileList indexes the scan results
    // by the item count.
    ClearFileListView( LisRemote );

    // A flat listing; PerformGetRemoteFiles switches the client to recursive scans and back again.
    tFTPClass.m_bIncludeDirectories = true;
    tFTPClass.m_bSearchSubFolders = false;
    if( tFTPClass.StartScanningDelg( CbbRemoteFolder.Text ) == true )
    {
        EnableButtons( false, true );
        TimRemoteScan.Enabled = true;
        AddRecentFolderToComboBox( CbbRemoteFolder, CbbRemoteFolder.Text, true );
        // A listing is now running, so a pending refresh from ProcessConnect would only repeat it.
        m_bRemoteRefreshNeeded = false;
    }
}


/// *************************************************************************
/// *                                                                       *
/// * BtnRemoteParent_Click                                                 *
/// *                                                                       *
/// *************************************************************************

private void  BtnRemoteParent_Click( System.Object sender, EventArgs e )
{
    ClassFTPBase tFTPClass = GetCurrentFTPClient();
    String     sFolder = CbbRemoteFolder.Text;

    // An empty box stands for the server's start folder, which has no parent to walk up to.
    if( sFolder == "" )
    {
        return;
    }

    if ( tFTPClass.IsConnectedDelg() == false )
    {
        PerformAction( ActionType.Connect );
    }

    if( tFTPClass.IsConnectedDelg() == false )
    {
        // Waits a fixed 200 ms for a connect that PerformAction has just started.
        Thread.Sleep( 200 );
        if( tFTPClass.IsConnectedDelg() == false )
        {
            return;
        }
    }

    // Drops a trailing server separator so the next GetDirectoryName climbs one level. If
    // GetDirectoryName removes the last segment, /pub/dir/ becomes /pub/dir, then /pub, and /pub/
    // after AddPathSeparator.
    if( sFolder[ sFolder.Length - 1 ] == m_tOptions.m_sFTPPathSeparator[ 0 ] )
    {
        sFolder = tFTPClass.GetDirectoryName( sFolder );
    }
    sFolder = tFTPClass.GetDirectoryName( sFolder );

    // An empty parent ends the walk without a listing.
    if( sFolder == "" )
    {
        return;
    }

    m_bRecentFolderUpdate = true;
    sFolder = tFTPClass.AddPathSeparator( sFolder );
    CbbRemoteFolder.Text = sFolder;
    m_bRecentFolderUpdate = false;

    BtnRemoteFolderList_Click( sender, e );
}


/// *************************************************************************
/// *                                                                       *
/// * CbbRemoteFolder_SelectedIndexChanged                                  *
/// *                                                                       *
/// *************************************************************************

private void  CbbRemoteFolder_SelectedIndexChanged( System.Object sender, EventArgs e )
{
    // Only programmatic changes are ignored; BtnRemoteFolderList_Click stops a running scan
    // itself.
    if( m_bRecentFolderUpdate == true )
    {
        return;
    }

    BtnRemoteFolderList_Click( sender, e );
}


/// *************************************************************************
/// *                                                                       *
/// * TimRemoteScan_Tick                                                    *
/// *                                                                       *
/// *************************************************************************

private void  TimRemoteScan_Tick( System.Object sender, EventArgs e )
{
    // Works like TimLocalScan_Tick for the current remote client: it appends new results and
    // refreshes the counts, and once the scan ends it unlocks the controls and applies the stored
    // remote sort order.
    ClassFTPBase tFTPClass = GetCurrentFTPClient();

    UpdateRemoteFileList();
    PerformUpdateListViewTitles();

    if( tFTPClass.IsScanningDelg() == false )
    {
        EnableButtons( true, true );
        TimRemoteScan.Enabled = false;

        if( m_tOptions.m_bAutomaticSort == true )
        {
            LisRemote.BeginUpdate();
            ClassItemCompare tComparer = m_tOptions.GetListViewSorter( LisRemote );
            if( tComparer != null )
            {
                tComparer.SortListViewBySortOrder( LisRemote, m_tOptions.m_iRemoteSortOrder );
            }
            LisRemote.EndUpdate();
        }
    }
}


/// *************************************************************************
/// *                                                                       *
/// * LisRemote_DoubleClick                                                 *
/// *                                                                       *
/// *************************************************************************

private void  LisRemote_DoubleClick( System.Object sender, EventArgs e )
{
    ClassFTPBase tFTPClass = GetCurrentFTPClient();

    if( LisRemote.SelectedItems.Count <= 0 )
    {
        return;
    }
    String sFilePath = LisRemote.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text;

    // Folders are recognized by their icon index, because remote paths cannot be checked with
    // Directory.Exists.
    if( LisRemote.SelectedItems[ 0 ].ImageIndex == ClassOptions.FTP_IMAGEINDEX_FOLDER )
    {
        CbbRemoteFolder.Text = tFTPClass.AddPathSeparator( sFilePath );
        BtnRemoteFolderList_Click( sender, e );
    }
    else
    {
        // A file is downloaded synchronously on the UI thread into the application folder:
        // /pub/readme.txt becomes m_sAppDir + FTP_TEMPFILE_PREFIX + readme.txt. Only after a
        // successful download is it handed to AddAndOpenTempFile.
        String sLocalTempFile = m_tOptions.m_sAppDir + ClassOptions.FTP_TEMPFILE_PREFIX + Path.GetFileName( sFilePath );
        if( tFTPClass.DownloadFile( sFilePath, sLocalTempFile, true ) == true )
        {
            m_tOptions.AddAndOpenTempFile( sLocalTempFile, true );
        }
    }

}


/// *************************************************************************
/// *                                                                       *
/// * LisRemote_ColumnClick                                                 *
/// *                                                                       *
/// *************************************************************************

private void  LisRemote_ColumnClick( System.Object sender, ColumnClickEventArgs e )
{
    // Same as the local column click: it is refused while the current client scans, and the order
    // goes to m_iRemoteSortOrder.
    if( GetCurrentFTPClient().IsScanningDelg() == true )
    {
        return;
    }

    ClassItemCompare tComparer = m_tOptions.GetListViewSorter( LisRemote );
    if( tComparer != null )
    {
        tComparer.Column.IncludeImageIndex = true;
        tComparer.SortListViewByColumnIndex( LisRemote, e.Column );

        if( m_tOptions.m_bAutomaticSort == true )
        {
            m_tOptions.m_iRemoteSortOrder = tComparer.ColumnToSortOrder( tComparer.Column );
        }
    }
}

#endregion


/// *************************************************************************
/// *                                                                       *
/// * TimConnection_Tick                                                    *
/// *                                                                       *
/// *************************************************************************

private void  TimConnection_Tick( System.Object   sender, EventArgs e )
{
    ClassFTPBase tFTPClass = GetCurrentFTPClient();

    // Polls every 500 ms, since the designer enables the timer, and keeps the connected and SFTP
    // icons in line with the current client.
    if( ( tFTPClass == null )  ||  ( m_tOptions == null ) )
    {
        return;
    }

    // Visible is written only when it changes, so the icons are not laid out again on every tick.
    if( PctConnected.Visible != tFTPClass.IsConnectedDelg() )
    {
        PctConnected.Visible = tFTPClass.IsConnectedDelg();
    }

    if( PctSFTP.Visible != m_bUseSFTP )
    {
        PctSFTP.Visible = m_bUseSFTP;
    }
}


/// *************************************************************************
/// *                                                                       *
/// * BtnStop_Click                                                         *
/// *                                                                       *
/// *************************************************************************

private void  BtnStop_Click( System.Object   sender, EventArgs e )
{
    ClassFTPBase    tFTPClass = GetCurrentFTPClient();
    // Also runs as StopProgress, with null arguments, before each new operation.
    Int32           lTimeCount = 0;

    // Wenn der Listvorgang gerade läuft, diesen Vorgang beenden
    if( tFTPClass.IsScanningDelg() == true )
    {
        // Ends a remote listing or a file-collection scan that is still running.
        tFTPClass.StopScanningDelg();
    }

    // Thread anhalten
    if( m_tProcessThread != null )
    {
        if( m_tProcessThread.IsAlive == true )
        {
            // The flag asks the worker to leave its loop at its next check.
            m_bStopProcessing = true;
            while( m_tProcessThread.IsAlive == true )
            {
                // Polls in 100 ms steps while pumping messages. The worker uses Invoke, which
                // blocks until the UI thread runs the delegate, so a worker inside Invoke could
                // never finish without DoEvents. After more than 20 polls, about two seconds,
                // Abort is called.
                Thread.Sleep( 100 );
                Application.DoEvents();
                lTimeCount += 1;
                if( lTimeCount > 20 )
                {
                    m_tProcessThread.Abort();
                }
            }
        }
    }

    // Whether or not a thread was running, the processing timer stops and all controls come back
    // with the status panel hidden.
    TimProcessing.Enabled = false;
    EnableButtons( true, false );
}


/// *************************************************************************
/// *                                                                       *
/// * TimProcessing_Tick                                                    *
/// *                                                                       *
/// *************************************************************************

private void  TimProcessing_Tick( System.Object   sender, EventArgs e )
{
    // If the thread has finished - stop it
    if( ( m_tProcessThread == null )  ||  ( m_tProcessThread.IsAlive == false )  ||  ( m_bStopProcessing == true ) )
    {
        // A stop request counts as finished as well, so the controls unlock while the worker winds
        // down.
        TimProcessing.Enabled = false;
        EnableButtons( true, false );

        // The remote listing requested by ProcessConnect starts here on the UI thread. It comes
        // after the controls are unlocked, because the listing then locks the server controls
        // again for its scan.
        if( m_bRemoteRefreshNeeded == true )
        {
            m_bRemoteRefreshNeeded = false;
            PerformAction( ActionType.RefreshRemote );
        }
    }
}
#endregion


#region -> Support Routines

/// *************************************************************************
/// *                                                                       *
/// * NewFTPFile                                                            *
/// *                                                                       *
/// *************************************************************************

public void NewFTPFile()
{
    // Resets the tab to an unnamed, empty session: scans stop, the server fields are cleared, the
    // port gets the configured default and the startup folders return.
    ClassFTPBase tFTPClass = GetCurrentFTPClient();

    m_sFileName = "";

    m_tDirectory.StopScanning();
    TimLocalScan.Enabled = false;
    tFTPClass.StopScanningDelg();
    TimRemoteScan.Enabled = false;

    EdtServer.Text = "";
    EdtPassword.Text = "";
    EdtUser.Text = "";
    EdtPort.Text = m_tOptions.m_iDefaultPort.ToString();

    // The guard keeps the Text writes and Items.Clear from starting listings.
    m_bRecentFolderUpdate = true;
    CbbLocalFolder.Text = m_tOptions.m_sLocalStartupFolder;
    CbbLocalFolder.Items.Clear();
    ClearFileListView( LisLocal );
    CbbRemoteFolder.Text = m_tOptions.m_sRemoteStartupFolder;
    CbbRemoteFolder.Items.Clear();
    ClearFileListView( LisRemote );
    m_bRecentFolderUpdate = false;

    if( m_tOptions.m_bAutoConnectList == true )
    {
        // Passing null for sender and event is fine, because BtnLocalFolderList_Click uses
        // neither.
        BtnLocalFolderList_Click( null, null );
    }
    PerformUpdateTitles();
}


/// *************************************************************************
/// *                                                                       *
/// * LoadFTPFile                                                           *
/// *                                                                       *
/// *************************************************************************

public Boolean  LoadFTPFile( String sFileName )
{
    ClassFTPSettings tFTPSettings = new ClassFTPSettings( m_tOptions.m_sCharsetInternal );
    ClassFTPBase     tFTPClass = GetCurrentFTPClient();
    FrmMessageBox    tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    String           sErrorMessage;
    Boolean          bResult;

    // On failure nothing on the form changes, and an error box names the file.
    bResult = tFTPSettings.LoadFTPSettings( sFileName );
    if( bResult == true )
    {
        // The protocol is switched before the settings are applied, so they reach the client that
        // the file asks for.
        if( tFTPSettings.FTPUseSFTP != m_bUseSFTP )
        {
            m_bUseSFTP = tFTPSettings.FTPUseSFTP;
            tFTPClass = GetCurrentFTPClient();
        }

        tFTPClass.SetFTPSettingsDelg( tFTPSettings );

        EdtServer.Text = tFTPSettings.FTPServer;
        EdtUser.Text = tFTPSettings.FTPUser;
        EdtPassword.Text = tFTPSettings.FTPPassword;
        EdtPort.Text = tFTPSettings.FTPPort.ToString();

        // The guard stays set while the boxes are refilled, so neither Items.Clear nor setting
        // Text starts a listing.
        m_bRecentFolderUpdate = true;
        CbbLocalFolder.Items.Clear();
        for( Int32 iIndex = 0; iIndex < tFTPSettings.LocalFolders.Count; iIndex++ )
        {
            // bOnTop false appends the folders in file order, and SaveFTPFile writes the items in
            // box order, so a save followed by a load keeps both recent lists in the same order.
            AddRecentFolderToComboBox( CbbLocalFolder, tFTPSettings.LocalFolders[ iIndex ], false );
        }
        if( m_tOptions.m_bAutoConnectList == false )
        {
            m_bRecentFolderUpdate = true;
        }
        // The first recent entry becomes the current folder.
        if( CbbLocalFolder.Items.Count > 0 )
        {
            CbbLocalFolder.Text = CbbLocalFolder.Items[ 0 ].ToString();
        }

        CbbRemoteFolder.Items.Clear();
        for( Int32 iIndex = 0; iIndex < tFTPSettings.RemoteFolders.Count; iIndex++ )
        {
            AddRecentFolderToComboBox( CbbRemoteFolder, tFTPSettings.RemoteFolders[ iIndex ], false );
        }
        m_bRecentFolderUpdate = true;
        if( CbbRemoteFolder.Items.Count > 0 )
        {
            CbbRemoteFolder.Text = CbbRemoteFolder.Items[ 0 ].ToString();
        }
        m_bRecentFolderUpdate = false;

        // The file name is stored only after a successful load, so the title then names that file.
        m_sFileName = sFileName;
        PerformUpdateTitles();
    }

    // *** Call MessageBox ***

    else
    {
        sErrorMessage = m_sMFailedToLoad + ": " + sFileName;
        tMsgBox.DoMessageBox( sErrorMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
    }

    return bResult;
}


/// *************************************************************************
/// *                                                                       *
/// * SaveFTPFile                                                           *
/// *                                                                       *
/// *************************************************************************

public Boolean  SaveFTPFile( String sFileName )
{
    ClassFTPSettings    tFTPSettings = new ClassFTPSettings( m_tOptions.m_sCharsetInternal );
    ClassFTPBase        tFTPClass = GetCurrentFTPClient();
    FrmMessageBox       tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    Boolean             bResult;
    String              sMessage;

    // Starts from the client's settings, which keeps the protocol and the dialog options, then
    // overlays the text boxes and both recent-folder lists.
    tFTPClass.GetFTPSettingsDelg( ref tFTPSettings );
    tFTPSettings.FTPServer = EdtServer.Text;
    tFTPSettings.FTPUser = EdtUser.Text;
    tFTPSettings.FTPPassword = EdtPassword.Text;
    Int32 lPort;
    // An empty or invalid port is saved as the default port, while the box keeps its text.
    Int32.TryParse( EdtPort.Text, out lPort );
    if( lPort == 0 )
    {
        lPort = ClassFTPBase.CLASSFTP_PORT_DEF;
    }
    tFTPSettings.FTPPort = lPort;
    m_bRecentFolderUpdate = true;
    for( Int32 iIndex = 0; iIndex < CbbLocalFolder.Items.Count; iIndex++ )
    {
        tFTPSettings.LocalFolders.Add( CbbLocalFolder.Items[ iIndex ].ToString() );
    }
    for( Int32 iIndex = 0; iIndex < CbbRemoteFolder.Items.Count; iIndex++ )
    {
        tFTPSettings.RemoteFolders.Add( CbbRemoteFolder.Items[ iIndex ].ToString() );
    }
    m_bRecentFolderUpdate = false;
    bResult = tFTPSettings.SaveFTPSettings( sFileName );

    // Only a successful save renames the tab. A failure keeps the old name and reports the file.
    if( bResult == true )
    {
        m_sFileName = sFileName;
        PerformUpdateTitles();
        return bResult;
    }

    // *** Call MessageBox ***

    sMessage = m_sMFailedToSave + ": " + sFileName;
    tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );

    return bResult;
}


/// *************************************************************************
/// *                                                                       *
/// * PerformAction                                                         *
/// *                                                                       *
/// *************************************************************************

public Boolean  PerformAction( ActionType tActionType )
{
    // Central dispatcher for menus, keys, the parent window and the worker threads, which call it
    // through Invoke. The file-operation cases return the result of their Perform method, and all
    // other cases return true.
    switch( tActionType )
    {
        case ActionType.Connect:
            // The handlers are called directly with null arguments; none of them reads sender or
            // event.
            BtnConnect_Click( null, null );
            break;

        case ActionType.SelectAllLocal:
            PerformSelect( true, true );
            break;

        case ActionType.InvertSelectionLocal:
            PerformSelect( false, true );
            break;

        case ActionType.ClearFoldersLocal:
            PerformClearFolders( true );
            break;

        case ActionType.RefreshLocal:
            BtnLocalFolderList_Click( null, null );
            break;

        case ActionType.SelectAllRemote:
            PerformSelect( true, false );
            break;

        case ActionType.ClearFoldersRemote:
            PerformClearFolders( false );
            break;

        case ActionType.InvertSelectionRemote:
            PerformSelect( false, false );
            break;

        case ActionType.RefreshRemote:
            BtnRemoteFolderList_Click( null, null );
            break;

        case ActionType.Rename:
            return PerformRename();

        case ActionType.CreateFolder:
            return PerformCreateFolder();

        case ActionType.Delete:
            return PerformDelete();

        case ActionType.Shred:
            return PerformShred();

        case ActionType.Upload:
            return PerformUpload();

        case ActionType.Download:
            return PerformDownload();

        case ActionType.FTPSettings:
            BtnFTPSettings_Click( null, null );
            break;

        case ActionType.Print:
            PerformPrint();
            break;

        case ActionType.Properties:
            PerformProperties();
            break;

        case ActionType.SwitchLayout:
            PerformSwitchLayout();
            break;

        case ActionType.UpdateTitles:
            PerformUpdateTitles();
            break;

        case ActionType.UpdateSettings:
            PerformUpdateSettings( true );
            break;

        case ActionType.UpdateLayout:
            SizePanels();
            break;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * PerformSelect                                                         *
/// *                                                                       *
/// *************************************************************************

private void  PerformSelect( Boolean bSelectAll, Boolean bLocalList )
{
    // Local or Remote
    
    ListView tListView = LisRemote;

    if( bLocalList == true )
    {
        tListView = LisLocal;
    }


    if( bSelectAll == true )
    {
        for( Int32 iIndex = 0; iIndex < tListView.Items.Count; iIndex++ )
        {
            tListView.Items[ iIndex ].Selected = true;
        }
    }
    else
    {
        for( Int32 iIndex = 0; iIndex < tListView.Items.Count; iIndex++ )
        {
            // Inverting flips each item: with items 1 and 3 of 4 selected, items 2 and 4 end up
            // selected.
            tListView.Items[ iIndex ].Selected = !tListView.Items[ iIndex ].Selected;
        }
    }
}


/// *************************************************************************
/// *                                                                       *
/// * PerformClearFolders                                                   *
/// *                                                                       *
/// *************************************************************************

private void  PerformClearFolders( Boolean bLocalFolders )
{
    // Local or Remote
    
    ComboBox tFolderBox = CbbRemoteFolder;

    if( bLocalFolders == true )
    {
        tFolderBox = CbbLocalFolder;
    }


    // Only the recent-folder list is cleared; the current folder text stays, and the guard keeps
    // the clear from starting a listing.
    m_bRecentFolderUpdate = true;
    tFolderBox.Items.Clear();
    m_bRecentFolderUpdate = false;
}


/// *************************************************************************
/// *                                                                       *
/// * PerformRename                                                         *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformRename()
{
    FrmMessageBox   tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    FrmInput        tInput = new FrmInput( Font, m_tLanguage, m_tOptions );
    ClassFTPBase    tFTPClass = GetCurrentFTPClient();
    String          sOldName = "";
    String          sNewName = "";
    String          sOldPath = "";
    String          sFolder = "";
    String          sMessage;
    Boolean         b_IsLocal = false;

    // Refused while an operation is showing the status panel.
    if( IsCurrentlyBusy() == true )
    {
        return false;
    }

    // The side is the list that has the focus; any other case renames on the remote side.
    if( LisLocal.Focused == true )
    {
        b_IsLocal = true;
    }

    if( b_IsLocal == true )
    {
        if( LisLocal.SelectedItems.Count == 0 )
        {
            return false;
        }
        sOldName = LisLocal.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_NAME ].Text;
        sOldPath = LisLocal.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text;
    }
    else
    {
        if( LisRemote.SelectedItems.Count == 0 )
        {
            return false;
        }
        sOldName = LisRemote.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_NAME ].Text;
        sOldPath = LisRemote.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text;
    }
    // The folder part is the path minus the name: /pub/a.txt with the name a.txt gives /pub/, so
    // entering b.txt yields /pub/b.txt.
    sFolder = sOldPath.Substring( 0, sOldPath.Length - sOldName.Length );

    // *** Call Input-Dialog ***

    tInput.Text = m_sMRename;
    sMessage = String.Format( m_sMRenameMessage, sOldPath );
    tInput.SetInputMessage( sMessage );
    tInput.SetInputText( sOldName );

    // Cancel leaves both the file and the list unchanged.
    if( tInput.ShowDialog() != DialogResult.OK )
    {
        return false;
    }
    
    sNewName = sFolder + tInput.GetInputText();

    if( b_IsLocal == true )
    {
        if( m_tDirectory.RenameFile( sOldPath, sNewName ) == false )
        {
            sMessage = String.Format( m_sMRenameFailed, sOldPath );
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
            return false;
        }
        // On success the item is updated in place instead of listing the folder again, so the
        // selection and the scroll position stay as they were.
        LisLocal.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_NAME ].Text = tInput.GetInputText();
        LisLocal.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text = sNewName;
    }
    else
    {
        if( tFTPClass.RenameFileDelg( sOldPath, sNewName ) == false )
        {
            sMessage = String.Format( m_sMRenameFailed, sOldPath );
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
            return false;
        }
        LisRemote.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_NAME ].Text = tInput.GetInputText();
        LisRemote.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text = sNewName;
    }
    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * PerformCreateFolder                                                   *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformCreateFolder()
{
    FrmMessageBox   tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    FrmInput        tInput = new FrmInput( Font, m_tLanguage, m_tOptions );
    ClassFTPBase    tFTPClass = GetCurrentFTPClient();
    String          sName = "";
    String          sFolder = "";
    String          sMessage;
    Boolean         b_IsLocal = false;

    if( IsCurrentlyBusy() == true )
    {
        return false;
    }

    if( LisLocal.Focused == true )
    {
        b_IsLocal = true;
    }

    if( b_IsLocal == true )
    {
        // The new folder goes into the folder shown in the box, not into a selected item, and a
        // separator is ensured before the name is appended.
        sFolder = m_tDirectory.AddPathSeparator( CbbLocalFolder.Text );
    }
    else
    {
        sFolder = tFTPClass.AddPathSeparator( CbbRemoteFolder.Text );
    }

    // *** Call Input-Dialog ***

    tInput.Text = m_sMCreateFolder;
    sMessage = String.Format( m_sMCreateFolderMessage, sFolder );
    tInput.SetInputMessage( sMessage );

    if( tInput.ShowDialog() != DialogResult.OK )
    {
        return false;
    }
    
    sName = sFolder + tInput.GetInputText();

    if( b_IsLocal == true )
    {
        if( m_tDirectory.CreateDirectory( sName ) == false )
        {
            sMessage = String.Format( m_sMCreateFolderFailed, sName );
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
            return false;
        }
        // The folder is listed again so that the new entry appears.
        PerformAction( ActionType.RefreshLocal );
    }
    else
    {
        if( tFTPClass.CreateDirectoryDelg( sName ) == false )
        {
            sMessage = String.Format( m_sMCreateFolderFailed, sName );
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
            return false;
        }
        PerformAction( ActionType.RefreshRemote );
    }
    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * PerformDelete                                                         *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformDelete()
{
    if( IsCurrentlyBusy() == true )
    {
        return false;
    }

    m_bStopProcessing = false;

    try
    {
        // Ends any remote listing that is still running and unlocks the controls before the work
        // list is built.
        StopProgress();

        // Remote-Liste aktiv

        if( LisRemote.Focused == true )
        {
            // With the remote list focused, the remote path runs; any other focus deletes local
            // items.
            return PerformDeleteRemote();
        }

        // Local-Liste aktiv

        else
        {
            if( ( LisLocal.SelectedItems == null )  ||  ( LisLocal.SelectedItems.Count == 0 ) )
            {
                return false;
            }
            // Only the selected rows are queued. Folders are deleted with their contents through
            // DeleteDirectory with true, so nothing below them is collected first.
            m_tlFiles = new List<ClassFTPFileEntry>();
            for( Int32 iIndex = 0; iIndex < LisLocal.SelectedItems.Count; iIndex++ )
            {
                m_tlFiles.Add( new ClassFTPFileEntry()
                {
                    FileName = LisLocal.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_NAME ].Text,
                    FilePath = LisLocal.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text,
                    FileSize = LisLocal.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_SIZE ].Text,
                    FileDate = LisLocal.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_DATE ].Text,
                    IsFolder = ( LisLocal.SelectedItems[ iIndex ].ImageIndex == ClassOptions.FTP_IMAGEINDEX_FOLDER )
                } );
            }
            // The progress maximum is the item count, and the worker reports iIndex + 1 for each
            // item.
            InitProgressRange( m_tlFiles.Count );
            m_tProcessThread = new Thread( new ThreadStart( ProcessDeleteLocal ) );
            m_tProcessThread.Start();
            TimProcessing.Enabled = true;
            EnableButtons( false, false );
        }
    }

    catch( Exception )
    {
        StopProgress();
        return false;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * ProcessDeleteLocal                                                    *
/// *                                                                       *
/// *************************************************************************

private void ProcessDeleteLocal()
{
    // Runs on m_tProcessThread, so every message box and progress update goes through Invoke.
    FrmMessageBox           tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    FrmMessageBox.MessageBoxResult tResult = FrmMessageBox.MessageBoxResult.MBR_NONE;
    String                  sMessage;
    String                  sSourceFile;
    Int32                   lErrorCount = 0;

    m_tOptions.BeginLogFile( "Deleting process (local):" );

    for( Int32 iIndex = 0; iIndex < m_tlFiles.Count; iIndex++ )
    {
        // The stop flag is checked before each item, so a deletion that has already started
        // finishes first.
        if( m_bStopProcessing == true )
        {
            break;
        }

        sSourceFile = m_tlFiles[ iIndex ].FilePath;

        // Ask user if confirmation is required (and not Yes to another file)

        if( ( tResult != FrmMessageBox.MessageBoxResult.MBR_YESTOALL )  &&  ( m_tOptions.m_bConfirmChanges == true ) )
        {
            // *** Call MessageBox ***

            sMessage = String.Format( m_sMSureToDelete, sSourceFile );
            // Invoke is synchronous, so tResult is set before the checks below read it, and the
            // captured iIndex and sMessage still hold this item's values.
            Invoke( (MethodInvoker) delegate()
            {
                tResult = tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL );
            } );
            // No skips this item and Cancel ends the loop. Yes deletes it, and YesToAll also stops
            // all further prompts, because tResult keeps that value for the rest of the loop.
            if( tResult == FrmMessageBox.MessageBoxResult.MBR_NO )
            {
                continue;
            }
            if( tResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL )
            {
                break;
            }
        }

        // Delete source file

        sMessage = String.Format( m_sMDeleting, iIndex + 1, m_tlFiles.Count, sSourceFile );
        Invoke( (MethodInvoker) delegate()
        {
            SetProgressMessage( sMessage, iIndex + 1, true );
        } );

        Boolean bDeleteSucceeded = false;
        // Whether an entry is a folder was taken from the row's icon when the list was built.
        if( m_tlFiles[ iIndex ].IsFolder == true )
        {
            bDeleteSucceeded = m_tDirectory.DeleteDirectory( sSourceFile, true );
        }
        else
        {
            bDeleteSucceeded = m_tDirectory.DeleteFile( sSourceFile, true );
        }
        // A failure is counted and logged, and the loop goes on with the next item.
        if( bDeleteSucceeded == false )
        {
            lErrorCount += 1;
        }
        m_tOptions.AddFileToLogFile( sSourceFile, bDeleteSucceeded );
    }

    // *** Display error message ***

    if( lErrorCount != 0 )
    {
        sMessage = String.Format( m_sMDeleteFailed, lErrorCount );
        Invoke( (MethodInvoker)delegate()
        {
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
        } );
    }

    // Update local folder

    Invoke( (MethodInvoker)delegate()
    {
        // The local folder is listed again after every run, also after Cancel or Stop.
        PerformAction( ActionType.RefreshLocal );
    } );
}


/// *************************************************************************
/// *                                                                       *
/// * PerformDeleteRemote                                                   *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformDeleteRemote()
{
    try
    {
        // Collects the selection together with the contents of selected folders, through a
        // recursive remote scan, before the worker starts.
        if( PerformGetRemoteFiles( true ) == false )
        {
            return false;
        }
        InitProgressRange( m_tlFiles.Count );
        m_tProcessThread = new Thread( new ThreadStart( ProcessDeleteRemote ) );
        m_tProcessThread.Start();
        TimProcessing.Enabled = true;
        EnableButtons( false, false );
    }

    catch( Exception )
    {
        StopProgress();
        return false;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * ProcessDeleteRemote                                                   *
/// *                                                                       *
/// *************************************************************************

private void ProcessDeleteRemote()
{
    FrmMessageBox           tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    FrmMessageBox.MessageBoxResult tResult = FrmMessageBox.MessageBoxResult.MBR_NONE;
    ClassFTPBase            tFTP = GetCurrentFTPClient();
    ClassTable              tFolders = new ClassTable( m_tOptions.m_sCharsetInternal );
    String                  sRootFolder = "";
    String                  sMessage;
    String                  sSourceFile;
    String                  sFolderName;
    Int32                   lErrorCount = 0;

    m_tOptions.BeginLogFile( "Deleting process (remote):" );

    // The folder table starts with one empty row. Each add writes into that spare last row and
    // then appends a new one, so the table always ends with one empty row.
    tFolders.InitTable( 1, 1 );

    // The root limits the ancestor walk below. It is read from the folder box through Invoke and
    // loses its trailing separator, so it compares equal to the names the walk produces.
    Invoke( (MethodInvoker)delegate()
    {
        sRootFolder = tFTP.RemoveTrailingPathSeparator( CbbRemoteFolder.Text );
        // An empty box lists the server's start folder, the folder that holds the selected items.
        if( sRootFolder == "" )
        {
            sRootFolder = tFTP.GetDirectoryName( m_tlFiles[ 0 ].FilePath );
        }
    } );

    for( Int32 iIndex = 0; iIndex < m_tlFiles.Count; iIndex++ )
    {
        try
        {
            if( m_bStopProcessing == true )
            {
                break;
            }
            sSourceFile = m_tlFiles[ iIndex ].FilePath;

            // Ask user if confirmation is required (and not Yes to another file)

            if( ( tResult != FrmMessageBox.MessageBoxResult.MBR_YESTOALL )  &&  ( m_tOptions.m_bConfirmChanges == true ) )
            {
                // *** Call MessageBox ***

                sMessage = String.Format( m_sMSureToDelete, sSourceFile );
                Invoke( (MethodInvoker) delegate()
                {
                    tResult = tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL );
                } );
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_NO )
                {
                    continue;
                }
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL )
                {
                    break;
                }
            }

            // Delete source file

            Boolean bDeleteSucceeded;
            // Files are deleted right away; folders go into the table and are removed after all
            // the files.
            if( m_tlFiles[ iIndex ].IsFolder == false )
            {
                bDeleteSucceeded = tFTP.DeleteFileDelg( sSourceFile );
                if( bDeleteSucceeded == false )
                {
                    lErrorCount += 1;
                }
                else
                {
                    // If this is a deletion of a whole folder then remove empty folders 
                    if( m_tlFiles[ iIndex ].RelativePath != "" )
                    {
                        // For a file found inside a selected folder (non-empty RelativePath),
                        // every ancestor up to the root is queued once, compared without regard to
                        // case. If GetDirectoryName drops the last segment, root /pub and file
                        // /pub/a/b/x.txt queue /pub/a/b/ and /pub/a/ and stop at /pub.
                        sFolderName = tFTP.GetDirectoryName( m_tlFiles[ iIndex ].FilePath );
                        sFolderName = tFTP.RemoveTrailingPathSeparator( sFolderName );
                        // The walk ends at the root or at an empty name, so folders above the root
                        // are never queued.
                        while( ( sFolderName != "" )  &&  ( sFolderName != sRootFolder ) )
                        {
                            sFolderName = tFTP.AddPathSeparator( sFolderName );
                            if( tFolders.FindValueInColumn( 0, sFolderName, ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE ) == -1 )
                            {
                                tFolders.SetValue( 0, tFolders.GetRows() - 1, sFolderName );
                                tFolders.AddRows( 1 );
                            }
                            sFolderName = tFTP.RemoveTrailingPathSeparator( sFolderName );
                            sFolderName = tFTP.GetDirectoryName( sFolderName );
                        }
                    }
                }

                // Update progress info
                sMessage = String.Format( m_sMDeleting, iIndex + 1, m_tlFiles.Count, sSourceFile );
                Invoke( (MethodInvoker) delegate()
                {
                    SetProgressMessage( sMessage, iIndex + 1, true );
                } );

                // Progress and the log are updated only for files.
                m_tOptions.AddFileToLogFile( sSourceFile, bDeleteSucceeded );
            }
            else
            {
                // Selected folders and scanned subfolders are queued as they are.
                tFolders.SetValue( 0, tFolders.GetRows() - 1, sSourceFile );
                tFolders.AddRows( 1 );
            }
        }

        catch( Exception )
        {
            // An exception counts as one failure, and the log line is added only when logging is
            // on.
            lErrorCount += 1;
            if( m_tOptions.m_bEnableLog == true )
            {
                m_tOptions.m_tLogFile.AddToLogFile( "=> FAILED.", false );
            }
        }
    }

    // Try to remove empty folders as well

    tFolders.TableSort( 0, false, false, false );
    // After sorting, each queued folder is removed and the empty spare row is skipped. Failures
    // here are not counted.
    for( Int32 lRow = 0; lRow < tFolders.GetRows(); lRow++ )
    {
        sFolderName = tFolders.GetValue( 0, lRow );
        if( sFolderName != "" )
        {
            tFTP.DeleteDirectoryDelg( sFolderName );
        }
    }

    // *** Display error message ***

    if( lErrorCount != 0 )
    {
        sMessage = String.Format( m_sMDeleteFailed, lErrorCount );
        Invoke( (MethodInvoker)delegate()
        {
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
        } );
    }


    // *** Update remote folder ***

    Invoke( (MethodInvoker)delegate()
    {
        // The remote folder is listed again after every run.
        PerformAction( ActionType.RefreshRemote );
    } );
}


/// *************************************************************************
/// *                                                                       *
/// * PerformShred                                                          *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformShred()
{
    if( IsCurrentlyBusy() == true )
    {
        return false;
    }

    try
    {
        // The stop flag is cleared and the controls are unlocked before files are collected.
        m_bStopProcessing = false;
        StopProgress();

        // FTP-Liste aktiv

        if( LisRemote.Focused == true )
        {
            // PerformShredRemote repeats the busy check, and the check passes here because
            // StopProgress has just hidden the status panel.
            return PerformShredRemote();
        }

        // Local-Liste aktiv

        else
        {
            if( ( LisLocal.SelectedItems == null )  ||  ( LisLocal.SelectedItems.Count == 0 ) )
            {
                return false;
            }
            // Collects files recursively and, with bAddFolders true, the selected folders
            // themselves, so those folders can be removed after their files.
            if( PerformGetLocalFiles( true, true ) == false )
            {
                return false;
            }
            InitProgressRange( m_tlFiles.Count );
            m_tProcessThread = new Thread( new ThreadStart( ProcessShredLocal ) );
            m_tProcessThread.Start();
            TimProcessing.Enabled = true;
            EnableButtons( false, false );
        }
    }

    catch( Exception )
    {
        StopProgress();
        return false;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * ProcessShredLocal                                                     *
/// *                                                                       *
/// *************************************************************************

private void ProcessShredLocal()
{
    // Runs on m_tProcessThread, with every UI access going through Invoke.
    FrmMessageBox           tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    FrmMessageBox.MessageBoxResult tResult = FrmMessageBox.MessageBoxResult.MBR_NONE;
    ClassFTPFileProgress    tProgress;
    ClassTable              tFolders = new ClassTable( m_tOptions.m_sCharset );
    String                  sMessage;
    String                  sFolderName;
    Int64                   lResult;
    Int32                   lErrorCount = 0;

    m_tOptions.BeginLogFile( "Shredding process (local):" );

    tFolders.InitTable( 1, 1 );

    for( Int32 iIndex = 0; iIndex < m_tlFiles.Count; iIndex++ )
    {
        try
        {
            // Ask user if confirmation is required (and not Yes to another file)

            if( ( m_tOptions.m_bConfirmChanges == true )  &&  ( tResult != FrmMessageBox.MessageBoxResult.MBR_YESTOALL ) )
            {
                // *** Call MessageBox ***

                sMessage = String.Format( m_sMSureToShred, m_tlFiles[ iIndex ].FilePath );
                Invoke( (MethodInvoker) delegate()
                {
                    tResult = tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL );
                } );
                // Cancel ends the run and No skips this item. Unlike delete, the stop flag is
                // checked only while a file is being shredded.
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL )
                {
                    break;
                }
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_NO )
                {
                    continue;
                }
            }

            // Shredding File

            if( m_tlFiles[ iIndex ].IsFolder == false )
            {
                tProgress = new ClassFTPFileProgress();
                // ShredFileFirst starts the overwrite, and the loop calls ShredFileNext while the
                // result is positive. A result of 0 ends the file, and a negative result is thrown
                // below so that the catch counts and logs the failure.
                lResult = m_tDirectory.ShredFileFirst( ref tProgress, m_tlFiles[ iIndex ].FilePath, m_tOptions.m_iTransferBlockSize, m_tOptions.m_iShredIterations, true, true );
                while( lResult > 0 )
                {
                    // On Stop the open stream is closed and the partly overwritten file is deleted
                    // before both loops are left.
                    if( m_bStopProcessing == true )
                    {
                        tProgress.SourceStream.Close();
                        m_tDirectory.DeleteFile( m_tlFiles[ iIndex ].FilePath, true );
                        break;
                    }
                    // Shows the item position and the bytes written out of the total, e.g.
                    // Shredding [2/5 - 65536/200000] : 'a.txt' with the default text.
                    sMessage = String.Format( m_sMShredding, iIndex + 1, m_tlFiles.Count, tProgress.BytesWritten, tProgress.TotalBytes, m_tlFiles[ iIndex ].FileName );
                    Invoke( (MethodInvoker) delegate()
                    {
                        SetProgressMessage( sMessage, iIndex + 1, true );
                    } );

                    lResult = m_tDirectory.ShredFileNext( ref tProgress );
                }
                if( m_bStopProcessing == true )
                {
                    break;
                }
                if( lResult < 0 )
                {
                    throw new Exception();
                }
                m_tOptions.AddFileToLogFile( m_tlFiles[ iIndex ].FilePath, true );
            }
            else
            {
                // Folders are queued and removed once every file has been processed.
                tFolders.SetValue( 0, tFolders.GetRows() - 1, m_tlFiles[ iIndex ].FilePath );
                tFolders.AddRows( 1 );
            }
        }
        catch( Exception )
        {
            m_tOptions.AddFileToLogFile( m_tlFiles[ iIndex ].FilePath, false );
            lErrorCount += 1;
        }
    }
    
    // Try to remove empty folders as well

    tFolders.TableSort( 0, false, false, false );
    // Each queued folder is removed after the loop with false as the second argument, and the
    // empty spare row is skipped.
    for( Int32 lRow = 0; lRow < tFolders.GetRows(); lRow++ )
    {
        sFolderName = tFolders.GetValue( 0, lRow );
        if( sFolderName != "" )
        {
            m_tDirectory.DeleteDirectory( sFolderName, false );
        }
    }

    // *** Display error message ***

    if( lErrorCount != 0 )
    {
        sMessage = String.Format( m_sMShreddingFailed, lErrorCount );
        Invoke( (MethodInvoker)delegate()
        {
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
        } );
    }

    // Update local folder

    Invoke( (MethodInvoker)delegate()
    {
        // The local folder is listed again after every run.
        PerformAction( ActionType.RefreshLocal );
    } );
}

/// *************************************************************************
/// *                                                                       *
/// * PerformShredRemote                                                    *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformShredRemote()
{
    if( IsCurrentlyBusy() == true )
    {
        return false;
    }

    try
    {
        m_bStopProcessing = false;
        StopProgress();

        // A remote selection is required, and the collection below then includes the contents of
        // selected folders.
        if( ( LisRemote.SelectedItems == null )  ||  ( LisRemote.SelectedItems.Count == 0 ) )
        {
            return false;
        }
        if( PerformGetRemoteFiles( true ) == false )
        {
            return false;
        }
        InitProgressRange( m_tlFiles.Count );
        m_tProcessThread = new Thread( new ThreadStart( ProcessShredRemote ) );
        m_tProcessThread.Start();
        TimProcessing.Enabled = true;
        EnableButtons( false, false );
    }

    catch( Exception )
    {
        StopProgress();
        return false;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * ProcessShredRemote                                                    *
/// *                                                                       *
/// *************************************************************************

private void ProcessShredRemote()
{
    FrmMessageBox           tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    FrmMessageBox.MessageBoxResult tResult = FrmMessageBox.MessageBoxResult.MBR_NONE;
    ClassFTPFileProgress    tProgress;
    ClassFTPBase            tFTP = GetCurrentFTPClient();
    ClassTable              tFolders = new ClassTable( m_tOptions.m_sCharset );
    String                  sMessage;
    String                  sFolderName;
    Int32                   lResult;
    Int32                   lErrorCount = 0;
    // Set when any file stays unshredded. At the end it keeps the folders from being removed.
    Boolean                 bFilesLeft = false;

    m_tOptions.BeginLogFile( "Shredding process (remote):" );

    tFolders.InitTable( 1, 1 );

    for( Int32 iIndex = 0; iIndex < m_tlFiles.Count; iIndex++ )
    {
        try
        {
            // Ask user if confirmation is required (and not Yes to another file)

            if( ( m_tOptions.m_bConfirmChanges == true )  &&  ( tResult != FrmMessageBox.MessageBoxResult.MBR_YESTOALL ) )
            {
                // *** Call MessageBox ***

                sMessage = String.Format( m_sMSureToShred, m_tlFiles[ iIndex ].FilePath );
                Invoke( (MethodInvoker) delegate()
                {
                    tResult = tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_CANCEL );
                } );
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL )
                {
                    bFilesLeft = true;
                    break;
                }
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_NO )
                {
                    bFilesLeft = true;
                    continue;
                }
            }

            // Shredding File

            if( m_tlFiles[ iIndex ].IsFolder == false )
            {
                tProgress = new ClassFTPFileProgress();
                // Uses the same First/Next steps as the local shred, run through the current
                // remote client.
                lResult = tFTP.ShredFileFirst( ref tProgress, m_tlFiles[ iIndex ].FilePath, m_tOptions.m_iTransferBlockSize, m_tOptions.m_iShredIterations, true, true );
                while( lResult > 0 )
                {
                    if( m_bStopProcessing == true )
                    {
                        // On Stop the stream is closed and the partly overwritten remote file is
                        // deleted.
                        tProgress.SourceStream.Close();
                        tFTP.DeleteFileDelg( m_tlFiles[ iIndex ].FilePath );
                        break;
                    }
                    sMessage = String.Format( m_sMShredding, iIndex + 1, m_tlFiles.Count, tProgress.BytesWritten, tProgress.TotalBytes, m_tlFiles[ iIndex ].FileName );
                    Invoke( (MethodInvoker) delegate()
                    {
                        SetProgressMessage( sMessage, iIndex + 1, true );
                    } );

                    lResult = tFTP.ShredFileNext( ref tProgress );
                }
                if( m_bStopProcessing == true )
                {
                    bFilesLeft = true;
                    break;
                }
                if( lResult < 0 )
                {
                    throw new Exception();
                }
                m_tOptions.AddFileToLogFile( m_tlFiles[ iIndex ].FilePath, true );
            }
            else
            {
                tFolders.SetValue( 0, tFolders.GetRows() - 1, m_tlFiles[ iIndex ].FilePath );
                tFolders.AddRows( 1 );
            }
        }
        catch( Exception )
        {
            m_tOptions.AddFileToLogFile( m_tlFiles[ iIndex ].FilePath, false );
            lErrorCount += 1;
        }
    }
    
    // Try to remove empty folders as well

    tFolders.TableSort( 0, false, false, false );
    // Folders are removed after all files. Empty cells from the table's spare trailing row are
    // skipped. Removing a folder removes its content too, so folders stay when a file was left
    // unshredded (No, Cancel or Stop).
    for( Int32 lRow = 0; lRow < tFolders.GetRows(); lRow++ )
    {
        sFolderName = tFolders.GetValue( 0, lRow );
        if( ( sFolderName != "" )  &&  ( bFilesLeft == false ) )
        {
            tFTP.DeleteDirectoryDelg( sFolderName );
        }
    }

    // *** Display error message ***

    if( lErrorCount != 0 )
    {
        sMessage = String.Format( m_sMShreddingFailed, lErrorCount );
        Invoke( (MethodInvoker)delegate()
        {
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
        } );
    }



    // Update remote folder

    Invoke( (MethodInvoker)delegate()
    {
        PerformAction( ActionType.RefreshRemote );
    } );
}


/// *************************************************************************
/// *                                                                       *
/// * PerformUpload                                                         *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformUpload()
{
    try
    {
        // PerformGetLocalFiles does the busy check, unlocks the controls and collects files
        // recursively. With bAddFolders false the selected folders themselves are not queued, but
        // the subfolders found by the scan are.
        if( PerformGetLocalFiles( true, false ) == false )
        {
            return false;
        }
        InitProgressRange( m_tlFiles.Count );
        m_tProcessThread = new Thread( new ThreadStart( ProcessUpload ) );
        m_tProcessThread.Start();
        TimProcessing.Enabled = true;
        EnableButtons( false, false );
    }

    catch( Exception )
    {
        StopProgress();
        return false;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * PerformGetLocalFiles                                                  *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformGetLocalFiles( Boolean bIncludeFolders, Boolean bAddFolders )
{
    ClassFTPFileEntry tEntry;
    String sMessage;
    ClassFTPBase tCurrentFTPClient = GetCurrentFTPClient();

    // Refuses to start while busy. Once EnableButtons below shows the status panel, re-entry
    // through the DoEvents calls is refused as well.
    if( IsCurrentlyBusy() == true )
    {
        return false;
    }

    try
    {
        if( ( LisLocal.SelectedItems == null )  ||  ( LisLocal.SelectedItems.Count == 0 ) )
        {
            return false;
        }
        StopProgress();
        m_bStopProcessing = false;
        // Switches the shared ClassDirectory to recursive scans with the current extension filter;
        // BtnLocalFolderList_Click switches it back to a flat listing.
        m_tDirectory.m_bIncludeDirectories = bIncludeFolders;
        m_tDirectory.m_bSearchSubFolders = true;
        m_tDirectory.m_slAllowedExtensions = new List<String>( m_tDirectory.StringToExtensions( m_tOptions.m_sFileExtensions ) );
        m_tlFiles = new List<ClassFTPFileEntry>();
        EnableButtons( false, false );

        for( Int32 iIndex = 0; iIndex < LisLocal.SelectedItems.Count; iIndex++ )
        {
            // Whether a row is a folder or a file is read from its icon.
            Boolean bIsFolder = ( LisLocal.SelectedItems[ iIndex ].ImageIndex == ClassOptions.FTP_IMAGEINDEX_FOLDER );
            String sSourcePath = LisLocal.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text;
            tEntry = new ClassFTPFileEntry()
            {
                FileName = LisLocal.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_NAME ].Text,
                FilePath = sSourcePath,
                FileSize = LisLocal.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_SIZE ].Text,
                FileDate = LisLocal.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_DATE ].Text,
                RelativePath = m_tDirectory.GetRelativePath( sSourcePath, CbbLocalFolder.Text ),
                IsFolder = bIsFolder
            };
            // RelativePath is the location below the local folder box, converted to the remote
            // separator because ProcessUpload builds remote folder + RelativePath + FileName from
            // it.
            tEntry.RelativePath = tEntry.RelativePath.Replace( m_tDirectory.m_sPathSeparator, tCurrentFTPClient.m_sPathSeparator );
            if( bIsFolder == false )
            {
                m_tlFiles.Add( tEntry );
                sMessage = String.Format( m_sMAnalyzing, iIndex + 1, LisLocal.SelectedItems.Count, tEntry.FileName );
                SetProgressMessage( sMessage, 0, false );
                // DoEvents repaints the status panel and lets a Stop click set m_bStopProcessing
                // between items.
                Application.DoEvents();
                if( m_bStopProcessing == true )
                {
                    return false;
                }
            }

            // Scan sub directories

            if( bIsFolder == true )
            {
                if( bAddFolders == true )
                {
                    m_tlFiles.Add( tEntry );
                }
                // Each selected folder is scanned recursively, and the loop polls until the scan
                // ends while showing the running count.
                m_tDirectory.StartScanning( sSourcePath );
                while( m_tDirectory.IsScanning() == true )
                {
                    sMessage = String.Format( m_sMAnalyzing, iIndex + 1, LisLocal.SelectedItems.Count, sSourcePath + " - " + m_tDirectory.m_tlFiles.Count.ToString() );
                    SetProgressMessage( sMessage, 0, false );
                    Application.DoEvents();
                    if( m_bStopProcessing == true )
                    {
                        m_tDirectory.StopScanning();
                        return false;
                    }
                }

                for( Int32 iFileIndex = 0; iFileIndex < m_tDirectory.m_tlFiles.Count; iFileIndex++ )
                {
                    tEntry = new ClassFTPFileEntry()
                    {
                        FileName = m_tDirectory.m_tlFiles[ iFileIndex ].FileName,
                        FilePath = m_tDirectory.m_tlFiles[ iFileIndex ].FilePath,
                        RelativePath = m_tDirectory.GetRelativePath( m_tDirectory.m_tlFiles[ iFileIndex ].FilePath, CbbLocalFolder.Text )
                    };
                    tEntry.RelativePath = tEntry.RelativePath.Replace( m_tDirectory.m_sPathSeparator, tCurrentFTPClient.m_sPathSeparator );

                    // Check for folder
                    if( Directory.Exists( tEntry.FilePath ) == true )
                    {
                        // Scanned entries are sorted out through the file system: existing folders
                        // are marked as folders, and everything else gets its size and last write
                        // time.
                        tEntry.IsFolder = true;
                    }
                    // Add file
                    else
                    {
                        tEntry.FileSize = m_tDirectory.GetFileSize( tEntry.FilePath ).ToString();
                        tEntry.FileDate = File.GetLastWriteTime( tEntry.FilePath ).ToString( ClassOptions.FTP_DATETIME_FORMAT );
                        tEntry.IsFolder = false;
                    }

                    // Every scanned entry is queued, including subfolders, which ProcessUpload
                    // creates on the server.
                    m_tlFiles.Add( tEntry );

                    sMessage = String.Format( m_sMAnalyzing, iIndex + 1, LisLocal.SelectedItems.Count, sSourcePath + " - " + tEntry.FileName );
                    SetProgressMessage( sMessage, 0, false );
                    Application.DoEvents();
                    if( m_bStopProcessing == true )
                    {
                        return false;
                    }
                }
            }
        }
    }

    catch( Exception )
    {
        return false;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * ProcessUpload                                                         *
/// *                                                                       *
/// *************************************************************************

private void ProcessUpload()
{
    FrmMessageBox           tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    FrmMessageBox.MessageBoxResult tResult = FrmMessageBox.MessageBoxResult.MBR_NONE;
    ClassFTPBase            tFTP = GetCurrentFTPClient();
    String                  sDestinationFolder = "";
    String                  sMessage = "";
    String                  sTargetFile = "";
    ClassFTPFileProgress    tProgress;
    Int32                   lResult;
    Int32                   lErrorCount = 0;

    m_tOptions.BeginLogFile( "Uploading process:" );

    for( Int32 iIndex = 0; iIndex < m_tlFiles.Count; iIndex++ )
    {
        try
        {
            // The destination is read from the folder box on the UI thread for each item, so it
            // follows the box at that moment.
            Invoke( (MethodInvoker)delegate()
            {
                sDestinationFolder = tFTP.AddPathSeparator( CbbRemoteFolder.Text ) + m_tlFiles[ iIndex ].RelativePath;
            } );
            // A missing destination folder is created before the file is sent; for example, box
            // /pub and RelativePath sub/ give /pub/sub/.
            if( ( sDestinationFolder != "" )  &&  ( tFTP.DirectoryExistsDelg( sDestinationFolder ) == false ) )
            {
                tFTP.CreateDirectoryDelg( sDestinationFolder );
            }
            sDestinationFolder = tFTP.AddPathSeparator( sDestinationFolder );
            sTargetFile = sDestinationFolder + m_tlFiles[ iIndex ].FileName;

            // Ask user if confirmation is required (and not Yes to another file)

            if( ( m_tOptions.m_bConfirmChanges == true )  &&  ( tResult != FrmMessageBox.MessageBoxResult.MBR_YESTOALL )  &&  ( tFTP.FileExistsDelg( sTargetFile ) == true ) )
            {
                // The prompt comes only when the target already exists. After No to all, every
                // later existing target is skipped without a prompt.
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_NOTOALL )
                {
                    continue;
                }

                
                // *** Call MessageBox ***
                sMessage = String.Format( m_sMSureToReplace, sTargetFile );
                Invoke( (MethodInvoker)delegate()
                {
                    tResult = tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL );
                } );
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL )
                {
                    break;
                }
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_NO  ||  tResult == FrmMessageBox.MessageBoxResult.MBR_NOTOALL )
                {
                    continue;
                }
            }

            // Upload Files and Folders

            if( m_tlFiles[ iIndex ].IsFolder == false )
            {
                tProgress = new ClassFTPFileProgress();
                // The upload runs in blocks of m_iTransferBlockSize: a positive result means more
                // blocks, 0 means done, and a negative result is thrown below as a failure.
                lResult = tFTP.UploadFileFirst( ref tProgress, m_tlFiles[ iIndex ].FilePath, sTargetFile, m_tOptions.m_iTransferBlockSize, true );
                while( lResult > 0 )
                {
                    if( m_bStopProcessing == true )
                    {
                        // On Stop both streams are closed, GetReplyDelg reads the reply for the
                        // cut transfer, and the partial remote file is deleted.
                        tProgress.SourceStream.Close();
                        tProgress.DestinationStream.Close();
                        tFTP.GetReplyDelg();
                        tFTP.DeleteFileDelg( sTargetFile );
                        break;
                    }
                    sMessage = String.Format( m_sMUploading, iIndex + 1, m_tlFiles.Count, tProgress.BytesWritten, tProgress.TotalBytes, m_tlFiles[ iIndex ].FileName );
                    Invoke( (MethodInvoker) delegate()
                    {
                        SetProgressMessage( sMessage, iIndex + 1, true );
                    } );

                    lResult = tFTP.ProcessFileNext( ref tProgress );
                }
                if( m_bStopProcessing == true )
                {
                    break;
                }
                if( lResult < 0 )
                {
                    throw new Exception();
                }
                // Reads the server reply that follows a finished transfer before the next command
                // is sent.
                tFTP.GetReplyDelg();
                m_tOptions.AddFileToLogFile( m_tlFiles[ iIndex ].FilePath + " -> " + sTargetFile, true );
            }
            else
            {
                // A folder entry only needs the remote folder to exist.
                if( tFTP.DirectoryExistsDelg( sTargetFile ) == false )
                {
                    tFTP.CreateDirectoryDelg( sTargetFile );
                }
            }

        }
        catch( Exception )
        {
            // Any exception counts as one failed item and is logged with its source and target,
            // and the loop goes on.
            m_tOptions.AddFileToLogFile( m_tlFiles[ iIndex ].FilePath + " -> " + sTargetFile, false );
            lErrorCount += 1;
        }
    }

    // *** Display error message ***

    if( lErrorCount != 0 )
    {
        sMessage = String.Format( m_sMUploadFailed, lErrorCount );
        Invoke( (MethodInvoker)delegate()
        {
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
        } );
    }


    // *** Update remote folder ***

    Invoke( (MethodInvoker)delegate()
    {
        PerformAction( ActionType.RefreshRemote );
    } );
}

/// *************************************************************************
/// *                                                                       *
/// * PerformDownload                                                       *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformDownload()
{
    if( IsCurrentlyBusy() == true )
    {
        return false;
    }

    try
    {
        StopProgress();

        // Collects the remote selection and, recursively, the contents of selected folders.
        if( PerformGetRemoteFiles( true ) == false )
        {
            return false;
        }
        InitProgressRange( m_tlFiles.Count );
        m_tProcessThread = new Thread( new ThreadStart( ProcessDownload ) );
        m_tProcessThread.Start();
        TimProcessing.Enabled = true;
        EnableButtons( false, false );
    }

    catch( Exception )
    {
        StopProgress();
        return false;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * PerformGetRemoteFiles                                                 *
/// *                                                                       *
/// *************************************************************************

private Boolean  PerformGetRemoteFiles( Boolean bIncludeFolders )
{
    ClassFTPFileEntry tEntry;
    String sMessage;
    ClassFTPBase tCurrentFTPClient = GetCurrentFTPClient();

    if( IsCurrentlyBusy() == true )
    {
        return false;
    }

    try
    {
        if( ( LisRemote.SelectedItems == null )  ||  ( LisRemote.SelectedItems.Count == 0 ) )
        {
            return false;
        }
        m_bStopProcessing = false;
        // Switches the shared client to recursive scans; every exit path below switches
        // m_bSearchSubFolders back so that later listings stay flat.
        tCurrentFTPClient.m_bIncludeDirectories = bIncludeFolders;
        tCurrentFTPClient.m_bSearchSubFolders = true;
        m_tlFiles = new List<ClassFTPFileEntry>();
        EnableButtons( false, false );

        for( Int32 iIndex = 0; iIndex < LisRemote.SelectedItems.Count; iIndex++ )
        {
            String sSourcePath = LisRemote.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text;
            Boolean bIsFolder = ( LisRemote.SelectedItems[ iIndex ].ImageIndex == ClassOptions.FTP_IMAGEINDEX_FOLDER );

            tEntry = new ClassFTPFileEntry()
            {
                FileName = LisRemote.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_NAME ].Text,
                FilePath = sSourcePath,
                FileSize = LisRemote.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_SIZE ].Text.ToString(),
                FileDate = LisRemote.SelectedItems[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_DATE ].Text.ToString(),
                RelativePath = tCurrentFTPClient.GetRelativePath( sSourcePath, CbbRemoteFolder.Text ),
            };
            // RelativePath is converted to the local separator, because ProcessDownload appends it
            // to the local folder.
            tEntry.RelativePath = tEntry.RelativePath.Replace( tCurrentFTPClient.m_sPathSeparator, m_tDirectory.m_sPathSeparator );

            // Files are always queued and folders only with bIncludeFolders; every caller passes
            // true.
            if( bIsFolder == false  ||  bIsFolder == true && bIncludeFolders == true )
            {
                tEntry.IsFolder = bIsFolder;
                m_tlFiles.Add( tEntry );
            }
            sMessage = String.Format( m_sMAnalyzing, iIndex + 1, LisRemote.SelectedItems.Count, tEntry.FileName );
            SetProgressMessage( sMessage, 0, false );
            Application.DoEvents();
            if( m_bStopProcessing == true )
            {
                tCurrentFTPClient.m_bSearchSubFolders = false;
                return false;
            }

            // Scan sub directories

            if( bIsFolder == true )
            {
                // Scans each selected folder recursively, polling with DoEvents so the count shows
                // and Stop can interrupt.
                tCurrentFTPClient.StartScanningDelg( sSourcePath );
                while( tCurrentFTPClient.IsScanningDelg() == true )
                {
                    sMessage = String.Format( m_sMAnalyzing, iIndex + 1, LisRemote.SelectedItems.Count, sSourcePath + " - " + tCurrentFTPClient.m_tlFiles.Count.ToString() );
                    SetProgressMessage( sMessage, 0, false );
                    Application.DoEvents();
                    if( m_bStopProcessing == true )
                    {
                        tCurrentFTPClient.StopScanningDelg();
                        tCurrentFTPClient.m_bSearchSubFolders = false;
                        return false;
                    }
                }

                for( Int32 iFileIndex = 0; iFileIndex < tCurrentFTPClient.m_tlFiles.Count; iFileIndex++ )
                {
                    // The scanned entry objects themselves are queued, with RelativePath computed
                    // against the remote folder box and converted to the local separator.
                    tEntry = tCurrentFTPClient.m_tlFiles[ iFileIndex ];

                    tEntry.RelativePath = tCurrentFTPClient.GetRelativePath( tEntry.FilePath, CbbRemoteFolder.Text );
                    tEntry.RelativePath = tEntry.RelativePath.Replace( tCurrentFTPClient.m_sPathSeparator, m_tDirectory.m_sPathSeparator );

                    m_tlFiles.Add( tEntry );

                    sMessage = String.Format( m_sMAnalyzing, iIndex + 1, LisRemote.SelectedItems.Count, sSourcePath + " - " + tEntry.FileName );
                    SetProgressMessage( sMessage, 0, false );
                    Application.DoEvents();
                    if( m_bStopProcessing == true )
                    {
                        tCurrentFTPClient.m_bSearchSubFolders = false;
                        return false;
                    }
                }
            }
        }
    }

    catch( Exception )
    {
        tCurrentFTPClient.m_bSearchSubFolders = false;
        return false;
    }

    tCurrentFTPClient.m_bSearchSubFolders = false;
    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * ProcessDownload                                                       *
/// *                                                                       *
/// *************************************************************************

private void ProcessDownload()
{
    FrmMessageBox           tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    FrmMessageBox.MessageBoxResult tResult = FrmMessageBox.MessageBoxResult.MBR_NONE;
    ClassFTPBase            tFTP = GetCurrentFTPClient();
    String                  sDestinationFolder = "";
    String                  sLocalFolder = "";
    String                  sMessage = "";
    String                  sTargetFile = "";
    ClassFTPFileProgress    tProgress;
    Int32                   lResult;
    Int32                   lErrorCount = 0;

    m_tOptions.BeginLogFile( "Downloading process:" );

    for( Int32 iIndex = 0; iIndex < m_tlFiles.Count; iIndex++ )
    {
        try
        {
            // Generate target path

            Invoke( (MethodInvoker)delegate()
            {
                // Both the box text and the destination folder are read on the UI thread.
                sLocalFolder = CbbLocalFolder.Text;
                sDestinationFolder = m_tDirectory.AddPathSeparator( CbbLocalFolder.Text ) + m_tlFiles[ iIndex ].RelativePath;
            } );
            // Before anything is created, both the folder and the file must resolve inside the
            // local folder box. A RelativePath or file name with .. that climbs out, such as box
            // C:\data\ with ..\x.txt, fails here and is counted as an error.
            sTargetFile = m_tDirectory.AddPathSeparator( sDestinationFolder ) + m_tlFiles[ iIndex ].FileName;
            if( ( IsPathInsideFolder( sDestinationFolder, sLocalFolder ) == false )  ||  ( IsPathInsideFolder( sTargetFile, sLocalFolder ) == false ) )
            {
                throw new Exception();
            }
            // Missing folders are created below the local folder.
            if( ( sDestinationFolder != "" )  &&  ( Directory.Exists( sDestinationFolder ) == false ) )
            {
                m_tDirectory.CreateDirectory( sDestinationFolder );
            }
            sDestinationFolder = m_tDirectory.AddPathSeparator( sDestinationFolder );
            sTargetFile = sDestinationFolder + m_tlFiles[ iIndex ].FileName;

            // The prompt comes only when the local target exists and no Yes to all was given.
            // After No to all, existing targets are skipped without asking.
            if( m_tOptions.m_bConfirmChanges == true  &&  tResult != FrmMessageBox.MessageBoxResult.MBR_YESTOALL  &&  File.Exists( sTargetFile ) == true )
            {
                // *** Call MessageBox ***

                sMessage = String.Format( m_sMSureToReplace, sTargetFile );
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_NOTOALL )
                {
                    continue;
                }
                Invoke( (MethodInvoker) delegate()
                {
                    tResult = tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_CONFIRMATION, FrmMessageBox.MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL );
                } );
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_CANCEL )
                {
                    break;
                }
                if( tResult == FrmMessageBox.MessageBoxResult.MBR_NO  ||  tResult == FrmMessageBox.MessageBoxResult.MBR_NOTOALL )
                {
                    continue;
                }
            }

            // Downloading file

            if( m_tlFiles[ iIndex ].IsFolder == false )
            {
                tProgress = new ClassFTPFileProgress();
                // The download runs in blocks, with the same meaning of the results as the upload.
                lResult = tFTP.DownloadFileFirst( ref tProgress, m_tlFiles[ iIndex ].FilePath, sTargetFile, m_tOptions.m_iTransferBlockSize, true );
                while( lResult > 0 )
                {
                    if( m_bStopProcessing == true )
                    {
                        // On Stop both streams are closed, the server reply is read, and the
                        // partial local file is deleted.
                        tProgress.SourceStream.Close();
                        tProgress.DestinationStream.Close();
                        tFTP.GetReplyDelg();
                        m_tDirectory.DeleteFile( sTargetFile, true );
                        break;
                    }
                    sMessage = String.Format( m_sMDownloading, iIndex + 1, m_tlFiles.Count, tProgress.BytesWritten, tProgress.TotalBytes, m_tlFiles[ iIndex ].FileName );
                    Invoke( (MethodInvoker) delegate()
                    {
                        SetProgressMessage( sMessage, iIndex + 1, true );
                    } );

                    lResult = tFTP.ProcessFileNext( ref tProgress );
                }
                if( m_bStopProcessing == true )
                {
                    break;
                }
                if( lResult < 0 )
                {
                    throw new Exception();
                }
                tFTP.GetReplyDelg();
                m_tOptions.AddFileToLogFile( m_tlFiles[ iIndex ].FilePath + " -> " + sTargetFile, true );

            }
            else
            {
                // A folder entry only needs the local folder to exist.
                if( Directory.Exists( sTargetFile ) == false )
                {
                    m_tDirectory.CreateDirectory( sTargetFile );
                }
            }

        }
        catch( Exception )
        {
            m_tOptions.AddFileToLogFile( m_tlFiles[ iIndex ].FilePath + " -> " + sTargetFile, false );
            lErrorCount += 1;
        }
    }

    // *** Display error message ***

    if( lErrorCount != 0 )
    {
        sMessage = String.Format( m_sMDownloadFailed, lErrorCount );
        Invoke( (MethodInvoker)delegate()
        {
            tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
        } );
        // After any failure the client is flagged through m_bReconnectNeeded, and the remote
        // folder is listed again as well.
        tFTP.m_bReconnectNeeded = true;

        // *** Update remote folder ***

        Invoke( (MethodInvoker)delegate()
        {
            PerformAction( ActionType.RefreshRemote );
        } );
    }

    // *** Update local folder ***

    Invoke( (MethodInvoker)delegate()
    {
        // The local folder is listed again after every run.
        PerformAction( ActionType.RefreshLocal );
    } );
}


/// *************************************************************************
/// *                                                                       *
/// * IsPathInsideFolder                                                    *
/// *                                                                       *
/// *************************************************************************

private Boolean  IsPathInsideFolder( String sPath, String sFolder )
{
    // Both paths are made absolute, with an empty path meaning the current folder, stripped of
    // trailing separators and compared without regard to case. C:\data\ and C:\data\sub\a.txt give
    // C:\data and C:\data\sub\a.txt, which starts with C:\data\, so the result is true.
    // C:\database\x does not start with C:\data\, which is why the separator is appended to the
    // base.
    String sBase = Path.GetFullPath( ( sFolder == "" ) ? "." : sFolder ).TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar );
    String sFull = Path.GetFullPath( ( sPath == "" ) ? "." : sPath ).TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar );

    // Equal paths count as inside. GetFullPath resolves .. segments first, so C:\data\..\x becomes
    // C:\x and counts as outside.
    return ( String.Compare( sFull, sBase, StringComparison.OrdinalIgnoreCase ) == 0 )  ||  sFull.StartsWith( sBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase );
}


/// *************************************************************************
/// *                                                                       *
/// * ProcessConnect                                                        *
/// *                                                                       *
/// *************************************************************************

private void ProcessConnect()
{
    // Runs on m_tProcessThread; the error box goes through Invoke.
    FrmMessageBox   tMsgBox = new FrmMessageBox( Font, m_tLanguage, m_tOptions, m_tFormParent );
    ClassFTPBase    tFTPClass = GetCurrentFTPClient();
    String          sMessage;

    try
    {
        // Connect-Fehler ?

        if( tFTPClass.OpenFTPConnectionDelg() == false )
        {
            // *** Display error message ***

            sMessage = String.Format( m_sMConnectionFailed, EdtServer.Text, EdtUser.Text, EdtPort.Text );
            Invoke( (MethodInvoker)delegate()
            {
                tMsgBox.DoMessageBox( sMessage, GetRequestTitle(), FrmMessageBox.MessageBoxType.MBT_ERROR );
            } );
        }
        else
        {
            // Update remote folder
            if( m_tOptions.m_bAutoConnectList == true )
            {
                // The listing itself needs the UI thread, so only a flag is set here for
                // TimProcessing_Tick.
                m_bRemoteRefreshNeeded = true;
            }
        }
    }

    catch( Exception )
    {
    }
}

#endregion


#region -> Main Routines

/// *************************************************************************
/// *                                                                       *
/// * PerformPrint                                                          *
/// *                                                                       *
/// *************************************************************************

private void  PerformPrint()
{
    ClassTable  tTitleTable = new ClassTable( m_tOptions.m_sCharset );
    ClassTable  tDataTable = new ClassTable( m_tOptions.m_sCharset );
    String      sWhat;

    // Prints the focused local list and in every other case the remote list, titled with its
    // folder and the current time.
    if( LisLocal.Focused == true )
    {
        sWhat = CbbLocalFolder.Text + " - " + DateTime.Now.ToString( ClassOptions.FTP_DATETIME_FORMAT );
        // Column titles and rows are copied into two tables for the print preview.
        m_tOptions.ListViewToClassTable( LisLocal, ref tTitleTable, ref tDataTable );
    }
    else
    {
        sWhat = CbbRemoteFolder.Text + " - " + DateTime.Now.ToString( ClassOptions.FTP_DATETIME_FORMAT );
        m_tOptions.ListViewToClassTable( LisRemote, ref tTitleTable, ref tDataTable );
    }

    FrmPrintPreview  PrintPreviewForm = new FrmPrintPreview( Font, m_tLanguage, m_tOptions, tTitleTable, tDataTable, sWhat );
    PrintPreviewForm.ShowDialog();
}


/// *************************************************************************
/// *                                                                       *
/// * PerformProperties                                                     *
/// *                                                                       *
/// *************************************************************************

private void  PerformProperties()
{
    String      sFileName, sFileFolder;
    String      sSize = "";
    String      sDate = "";
    Boolean     bIsLocal = false;

    // Local items pass an empty size and date, and bIsLocal tells the dialog which side the path
    // belongs to; remote items pass the listed size and date.
    if( LisLocal.Focused == true )
    {
        bIsLocal = true;
        if( LisLocal.SelectedItems.Count == 0 )
        {
            return;
        }
        sFileName = LisLocal.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_NAME ].Text;
        sFileFolder = LisLocal.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text;
    }
    else
    {
        if( LisRemote.SelectedItems.Count == 0 )
        {
            return;
        }
        sFileName = LisRemote.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_NAME ].Text;
        sFileFolder = LisRemote.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text;
        sSize = LisRemote.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_SIZE ].Text;
        sDate = LisRemote.SelectedItems[ 0 ].SubItems[ ClassOptions.FTP_COLUMN_DATE ].Text;
    }

    FrmProperties PropertiesForm = new FrmProperties( Font, m_tLanguage, m_tOptions, sFileName, sFileFolder, sSize, sDate, bIsLocal );
    PropertiesForm.ShowDialog();
}


/// *************************************************************************
/// *                                                                       *
/// * PerformSwitchLayout                                                   *
/// *                                                                       *
/// *************************************************************************

private void  PerformSwitchLayout()
{
    // Toggles between side by side (local docked left) and stacked (local docked top); PnlRemote
    // fills the remaining space in both cases.
    m_bVerticalLayout = !m_bVerticalLayout;
    if( m_bVerticalLayout == true )
    {
        PnlLocal.Dock = DockStyle.Left;
    }
    else
    {
        PnlLocal.Dock = DockStyle.Top;
    }
    // The splitter docks on the same side as PnlLocal, so it sits between the two panels.
    SptMain.Dock = PnlLocal.Dock;
    // Mono keeps the splitter's designer size when its Dock changes, so its thickness is set again.
    if( m_bVerticalLayout == true )
    {
        SptMain.Width = 4;
    }
    else
    {
        SptMain.Height = 4;
    }

    // The new orientation needs new panel sizes and column widths.
    SizePanels();
}


/// *************************************************************************
/// *                                                                       *
/// * PerformUpdateTitles                                                   *
/// *                                                                       *
/// *************************************************************************

private void  PerformUpdateTitles()
{
    // A settings file name is shown only while the file still exists; otherwise the translated
    // Unnamed text is used. m_sTitle feeds GetRequestTitle, and the tab text copies this.Text.
    if( ( m_sFileName != "" )  &&  ( File.Exists( m_sFileName ) == true ) )
    {
        this.Text = Path.GetFileName( m_sFileName );
        m_sTitle = this.Text;
        if( m_tTabPage != null )
        {
            m_tTabPage.Text = this.Text;
        }
    }
    else
    {
        this.Text = m_sMUnnamed;
        m_sTitle = this.Text;
        if( m_tTabPage != null )
        {
            m_tTabPage.Text = this.Text;
        }
    }
}


/// *************************************************************************
/// *                                                                       *
/// * PerformUpdateListViewTitles                                           *
/// *                                                                       *
/// *************************************************************************

private void  PerformUpdateListViewTitles()
{
    String  sTitle;
    Int32   iCountFolders;
    Int32   iCountFiles;

    // Items are counted by their icon. With 7 files and 3 folders the default text reads Local
    // folder (files: 7, folders 3), and an empty list shows the plain label text that SetLanguage
    // stored.
    if( LisLocal.Items.Count > 0 )
    {
        iCountFolders = 0;
        iCountFiles = 0;
        for( Int32 iIndex = 0; iIndex < LisLocal.Items.Count; iIndex++ )
        {
            if( LisLocal.Items[ iIndex ].ImageIndex == ClassOptions.FTP_IMAGEINDEX_FOLDER )
            {
                iCountFolders += 1;
            }
            else
            {
                iCountFiles += 1;
            }
        }
        sTitle = String.Format( m_sMLocalFolder, iCountFiles, iCountFolders );
    }
    else
    {
        sTitle = m_sMLocalFolderEmpty;
    }
    LblLocalFolder.Text = sTitle;

    if( LisRemote.Items.Count > 0 )
    {
        iCountFolders = 0;
        iCountFiles = 0;
        for( Int32 iIndex = 0; iIndex < LisRemote.Items.Count; iIndex++ )
        {
            if( LisRemote.Items[ iIndex ].ImageIndex == ClassOptions.FTP_IMAGEINDEX_FOLDER )
            {
                iCountFolders += 1;
            }
            else
            {
                iCountFiles += 1;
            }
        }
        sTitle = String.Format( m_sMRemoteFolder, iCountFiles, iCountFolders );
    }
    else
    {
        sTitle = m_sMRemoteFolderEmpty;
    }
    LblRemoteFolder.Text = sTitle;
}


/// *************************************************************************
/// *                                                                       *
/// * PerformUpdateSettings                                                 *
/// *                                                                       *
/// *************************************************************************

private void  PerformUpdateSettings( Boolean bUpdateLanguage )
{
    // Applies the options again: the font, the server path separator on both clients, the
    // extension filters on all three scanners, and the colors.
    Font = m_tOptions.m_tFont;
    m_tFTP.m_sPathSeparator = m_tOptions.m_sFTPPathSeparator;
    m_tSFTP.m_sPathSeparator = m_tOptions.m_sFTPPathSeparator;
    m_tDirectory.m_slAllowedExtensions = new List<String>( m_tDirectory.StringToExtensions( m_tOptions.m_sFileExtensions ) );
    m_tFTP.m_slAllowedExtensions = new List<String>( m_tDirectory.StringToExtensions( m_tOptions.m_sFileExtensions ) );
    m_tSFTP.m_slAllowedExtensions = new List<String>( m_tDirectory.StringToExtensions( m_tOptions.m_sFileExtensions ) );

    m_tOptions.m_tFormColors.CopyColorsTo( ref m_tFormColors );
    m_tFormColors.AssignColorsToForm( this );
    // The splitter takes the color of PnlServer after the colors have been assigned.
    SptMain.BackColor = PnlServer.BackColor;

    // The constructor passes false because it has just called SetLanguage.
    if( bUpdateLanguage == true )
    {
        SetLanguage();
    }
    PerformUpdateTitles();
    PerformUpdateListViewTitles();
}


/// *************************************************************************
/// *                                                                       *
/// * EnableButtons                                                         *
/// *                                                                       *
/// *************************************************************************

private void  EnableButtons( Boolean bEnable, Boolean bNoStatus )
{
    // The server fields become read-only rather than disabled, and the three server buttons follow
    // bEnable in every call.
    EdtServer.ReadOnly = !bEnable;
    EdtUser.ReadOnly = !bEnable;
    EdtPassword.ReadOnly = !bEnable;
    EdtPort.ReadOnly = !bEnable;
    BtnFTPSettings.Enabled = bEnable;
    BtnConnect.Enabled = bEnable;
    BtnDisconnect.Enabled = bEnable;

    // With bNoStatus true, which listings use, the folder controls, menus and status panel are
    // left as they are.
    if( bNoStatus == false )
    {
        BtnLocalFolderSelect.Enabled = bEnable;
        BtnLocalFolderList.Enabled = bEnable;
        CbbLocalFolder.Enabled = bEnable;
        BtnLocalParent.Enabled = bEnable;
        PopLocal.Enabled = bEnable;

        BtnRemoteFolderList.Enabled = bEnable;
        CbbRemoteFolder.Enabled = bEnable;
        BtnRemoteParent.Enabled = bEnable;
        PopRemote.Enabled = bEnable;

        // Status panel visibility is the inverse of bEnable, and IsCurrentlyBusy reads it.
        PnlStatus.Visible = !bEnable;
    }
}


/// *************************************************************************
/// *                                                                       *
/// * SizePanels                                                            *
/// *                                                                       *
/// *************************************************************************

private void SizePanels()
{
    // Skipped until the options are assigned.
    if( m_tOptions != null )
    {
        Int32  lWidth;

        // While this runs, the Resize and SplitterMoved handlers ignore their events.
        m_bResizeUpdate = true;

        // Vertikales Layout

        if( m_bVerticalLayout == true )
        {
            // Splits the width evenly: a PnlServer width of 701 and a splitter of 4 give (701 - 4)
            // / 2 = 348 for each panel.
            lWidth = ( PnlServer.Width - SptMain.Width ) / 2;
            PnlRemote.Width = lWidth;
            PnlLocal.Width = lWidth;
        }

        // Horizontales Layout

        else
        {
            // Stacked: a client height of 319, a server panel of 58 and a splitter of 4 give (319
            // - 62) / 2 = 128 for each panel.
            lWidth = ( ClientSize.Height - ( PnlServer.Height + SptMain.Height ) ) / 2;
            PnlRemote.Height = lWidth;
            PnlLocal.Height = lWidth;
        }

        // The top controls and the list columns follow the new panel sizes.
        SizeTopControls();
        SizeListViewColumns();
        m_bResizeUpdate = false;
    }
}


/// *************************************************************************
/// *                                                                       *
/// * UpdateLocalFileList                                                   *
/// *                                                                       *
/// *************************************************************************

private void UpdateLocalFileList()
{
    // Called on every scan tick. The scan results only grow while the list is not re-sorted, so
    // the items from index Items.Count on are the new ones: with 10 items shown and 25 results,
    // entries 10 to 24 are added.
    if( LisLocal.Items.Count == m_tDirectory.m_tlFiles.Count )
    {
        return;
    }
    LisLocal.BeginUpdate();
    for( Int32 lIndex = LisLocal.Items.Count; lIndex < m_tDirectory.m_tlFiles.Count; lIndex++ )
    {
        AddLocalFileToList( m_tDirectory.m_tlFiles[ lIndex ], false );
    }

    // With scroll-to-last on, the newest item is kept in view.
    if( ( m_tOptions.m_bScrollToLast == true )  &&  ( LisLocal.Items.Count > 0 ) )
    {
        LisLocal.Items[ LisLocal.Items.Count - 1 ].EnsureVisible();
    }
    LisLocal.EndUpdate();
}


/// *************************************************************************
/// *                                                                       *
/// * AddLocalFileToList                                                    *
/// *                                                                       *
/// *************************************************************************

private Boolean  AddLocalFileToList( ClassDirectoryEntry tFileEntry, Boolean bCheckExistance )
{
    ListViewItem  tFileItem = null;
    String        sTooltip;

    // check for duplicate entries

    if( bCheckExistance == true )
    {
        // Duplicates are checked by full path only when asked; the scan tick passes false.
        for( Int32 iIndex = 0; iIndex < LisLocal.Items.Count; iIndex++ )
        {
            if( LisLocal.Items[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text == tFileEntry.FilePath )
            {
                return false;
            }
        }
    }

    try
    {
        // Add a line into ListView 

        sTooltip = "";

        // Add Folder

        if( tFileEntry.IsFolder == true )
        {
            // Folders get empty Type, Size and Date cells, so the path still lands in the fifth
            // column.
            tFileItem = LisLocal.Items.Add( tFileEntry.FileName );
            tFileItem.SubItems.Add( "" );
            tFileItem.SubItems.Add( "" );
            tFileItem.SubItems.Add( "" );
            tFileItem.SubItems.Add( tFileEntry.FilePath );
            tFileItem.ImageIndex = ClassOptions.FTP_IMAGEINDEX_FOLDER;
        }

        // Add File

        else
        {
            String sDate;

            tFileItem = LisLocal.Items.Add( tFileEntry.FileName );
            // Files fill Name, Type, Size, Date and Path in column order.
            tFileItem.SubItems.Add( tFileEntry.FileType );
            tFileItem.SubItems.Add( tFileEntry.FileSize.ToString() );
            sDate = tFileEntry.FileDate;
            tFileItem.SubItems.Add( sDate );
            tFileItem.SubItems.Add( tFileEntry.FilePath );
            tFileItem.ImageIndex = ClassOptions.FTP_IMAGEINDEX_FILE;
        }
        if( tFileItem != null )
        {
            // The tooltip lists every cell except the path, with FTP_LINEFEED between them.
            for( Int32 lIndex = 0; lIndex < ClassOptions.FTP_COLUMN_COUNT; lIndex++ )
            {
                if( lIndex != ClassOptions.FTP_COLUMN_PATH )
                {
                    sTooltip += tFileItem.SubItems[ lIndex ].Text;
                    if( lIndex < ClassOptions.FTP_COLUMN_COUNT - 1 )
                    {
                        sTooltip += ClassOptions.FTP_LINEFEED;
                    }
                }
            }
            tFileItem.ToolTipText = sTooltip;
        }
    }

    catch( Exception )
    {
        // A failure skips the entry and returns false.
        return false;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * UpdateRemoteFileList                                                  *
/// *                                                                       *
/// *************************************************************************

private void UpdateRemoteFileList()
{
    ClassFTPBase tFTPClass = GetCurrentFTPClient();

    // Same incremental append as the local list, using the current client's results.
    if( LisRemote.Items.Count == tFTPClass.m_tlFiles.Count )
    {
        return;
    }
    LisRemote.BeginUpdate();
    for( Int32 lIndex = LisRemote.Items.Count; lIndex < tFTPClass.m_tlFiles.Count; lIndex++ )
    {
        AddRemoteFileToList( tFTPClass.m_tlFiles[ lIndex ], false );
    }

    if( ( m_tOptions.m_bScrollToLast == true )  &&  ( LisRemote.Items.Count > 0 ) )
    {
        LisRemote.Items[ LisRemote.Items.Count - 1 ].EnsureVisible();
    }
    LisRemote.EndUpdate();
}


/// *************************************************************************
/// *                                                                       *
/// * AddRemoteFileToList                                                   *
/// *                                                                       *
/// *************************************************************************

private Boolean AddRemoteFileToList( ClassFTPFileEntry tFTPFile, Boolean bCheckExistance )
{
    ListViewItem    lviItem = null;
    String          sTooltip;

    // check for duplicate entries

    if( bCheckExistance == true )
    {
        for( Int32 iIndex = 0; iIndex < LisRemote.Items.Count; iIndex++ )
        {
            if( LisRemote.Items[ iIndex ].SubItems[ ClassOptions.FTP_COLUMN_PATH ].Text == tFTPFile.FilePath )
            {
                return false;
            }
        }
    }

    // Add a line into ListView

    try
    {
        // Add Folder

        sTooltip = "";
        if( tFTPFile.IsFolder == true )
        {
            lviItem = LisRemote.Items.Add( tFTPFile.FileName );
            lviItem.SubItems.Add( "" );
            lviItem.SubItems.Add( "" );
            lviItem.SubItems.Add( "" );
            lviItem.SubItems.Add( tFTPFile.FilePath );
            lviItem.ImageIndex = ClassOptions.FTP_IMAGEINDEX_FOLDER;
        }

        // Add File

        else
        {
            lviItem = LisRemote.Items.Add( tFTPFile.FileName );
            // The remote type is the extension of the file name, e.g. .txt for a.txt; size and
            // date are the listed strings.
            lviItem.SubItems.Add( System.IO.Path.GetExtension( tFTPFile.FileName ) );
            lviItem.SubItems.Add( tFTPFile.FileSize );
            lviItem.SubItems.Add( tFTPFile.FileDate );
            lviItem.SubItems.Add( tFTPFile.FilePath );
            lviItem.ImageIndex = ClassOptions.FTP_IMAGEINDEX_FILE;
        }
        if( lviItem != null )
        {
            for( Int32 lIndex = 0; lIndex < ClassOptions.FTP_COLUMN_COUNT; lIndex++ )
            {
                if( lIndex != ClassOptions.FTP_COLUMN_PATH )
                {
                    sTooltip += lviItem.SubItems[ lIndex ].Text;
                    if( lIndex < ClassOptions.FTP_COLUMN_COUNT - 1 )
                    {
                        sTooltip += ClassOptions.FTP_LINEFEED;
                    }
                }
            }
            lviItem.ToolTipText = sTooltip;
        }
    }

    catch( Exception )
    {
        return false;
    }

    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * ClearFileListView                                                     *
/// *                                                                       *
/// *************************************************************************

private void ClearFileListView( ListView tListView )
{
    tListView.BeginUpdate();
    tListView.Items.Clear();
    // Dropping the sorter keeps appended items in scan order until the scan tick sorts them once,
    // and the titles are refreshed for the now empty list.
    tListView.ListViewItemSorter = null;
    tListView.EndUpdate();
    PerformUpdateListViewTitles();
}


/// *************************************************************************
/// *                                                                       *
/// * AddRecentFolderToComboBox                                             *
/// *                                                                       *
/// *************************************************************************

private void  AddRecentFolderToComboBox( ComboBox CbbFolder, String sFolder, Boolean bOnTop )
{
    // The guard is set for the whole update, because removing, inserting and setting Text can
    // raise SelectedIndexChanged.
    m_bRecentFolderUpdate = true;

    // Remove Folder if its already there

    for( Int32 iIndex = 0; iIndex < CbbFolder.Items.Count; iIndex++ )
    {
        // The match is an exact string match, and an existing copy is removed so the folder
        // appears only once: items A, B, C with B added on top become B, A, C.
        if( CbbFolder.Items[ iIndex ].ToString() == sFolder )
        {
            CbbFolder.Items.RemoveAt( iIndex );
            break;
        }
    }

    // Add Folder

    if( bOnTop == true )
    {
        CbbFolder.Items.Insert( 0, sFolder );
    }
    else
    {
        CbbFolder.Items.Add( sFolder );
    }

    // Remove oldest entry if number of max entries reached

    if( CbbFolder.Items.Count > ClassOptions.FTP_MAX_RECENT )
    {
        // Beyond FTP_MAX_RECENT entries the last one is dropped, which is the oldest when folders
        // are added on top.
        CbbFolder.Items.RemoveAt( CbbFolder.Items.Count - 1 );
    }

    // Update the Combobox

    if( bOnTop == true )
    {
        // Only an add on top makes the folder the current text; appends from a loaded file leave
        // the text alone.
        CbbFolder.Text = sFolder;
    }

    m_bRecentFolderUpdate = false;
}


/// *************************************************************************
/// *                                                                       *
/// * SizeTopControls                                                       *
/// *                                                                       *
/// *************************************************************************

private void SizeTopControls()
{
    if( m_tOptions != null )
    {
        // The icons sit to the left of the list button, with 5 scaled pixels between them.
        PctConnected.Left = BtnRemoteFolderList.Left - ( PctConnected.Width + m_tOptions.CalcDPIValue( 5 ) );

        PctSFTP.Left = PctConnected.Left - ( PctSFTP.Width + m_tOptions.CalcDPIValue( 5 ) );

        // The text boxes share the panel width minus the three buttons and 31 scaled pixels of
        // gaps. At 701 pixels, with 29-pixel buttons and a scale that leaves 31 unchanged: 701 -
        // (87 + 31) = 583.
        Int32 lFullWidth = PnlServer.Width - ( BtnDisconnect.Width + BtnConnect.Width + BtnFTPSettings.Width  + m_tOptions.CalcDPIValue( 31 ) );

        // The server box gets half of that minus its left edge, 291 for 583 at left 0. User and
        // password get 20% each (116) and the port 10% (58), each placed 5 scaled pixels after the
        // box before it, with its label aligned to it.
        EdtServer.Width = (Int32)( ( (float) lFullWidth ) * 0.50 ) - EdtServer.Left;

        EdtUser.Left = EdtServer.Left + EdtServer.Width + m_tOptions.CalcDPIValue( 5 );
        LblUser.Left = EdtUser.Left;
        EdtUser.Width = (Int32)( (float)lFullWidth * 0.20 );

        EdtPassword.Left = EdtUser.Left + EdtUser.Width + m_tOptions.CalcDPIValue( 5 );
        LblPassword.Left = EdtPassword.Left;
        EdtPassword.Width = (Int32)( (float)lFullWidth * 0.20 );

        EdtPort.Left = EdtPassword.Left + EdtPassword.Width + m_tOptions.CalcDPIValue( 5 );
        LblPort.Left = EdtPort.Left;
        EdtPort.Width = (Int32)( (float)lFullWidth * 0.10 );

        // The buttons are placed right to left from the panel edge: Disconnect, then Connect, then
        // Settings.
        BtnDisconnect.Left = PnlServer.Width - ( BtnDisconnect.Width + m_tOptions.CalcDPIValue( 2 ) );
        BtnConnect.Left = BtnDisconnect.Left - ( BtnFTPSettings.Width + m_tOptions.CalcDPIValue( 5 ) );
        BtnFTPSettings.Left = BtnConnect.Left - ( BtnFTPSettings.Width + m_tOptions.CalcDPIValue( 5 ) );
    }
}


/// *************************************************************************
/// *                                                                       *
/// * SizeListViewColumns                                                   *
/// *                                                                       *
/// *************************************************************************

private void SizeListViewColumns()
{
    if( m_tOptions != null )
    {
        // Marks the resizing so the Resize and SplitterMoved handlers stay quiet.
        m_bResizeUpdate = true;

        // Local list

        LisLocal.BeginUpdate();
        // The columns share the list width minus 30 scaled pixels: 45% name, 10% type, 15% size,
        // 30% date, while the Path column keeps its zero width. A 348-pixel list with 30 left
        // unscaled gives 318, so 143, 31, 47 and 95.
        Int32 lFullWidth = LisLocal.Width - m_tOptions.CalcDPIValue( 30 );
        LisLocal.Columns[ ClassOptions.FTP_COLUMN_NAME ].Width = (Int32)( ( (float)lFullWidth ) * 0.45 );
        LisLocal.Columns[ ClassOptions.FTP_COLUMN_TYPE ].Width = (Int32)( ( (float)lFullWidth ) * 0.10 );
        LisLocal.Columns[ ClassOptions.FTP_COLUMN_SIZE ].Width = (Int32)( ( (float)lFullWidth ) * 0.15 );
        LisLocal.Columns[ ClassOptions.FTP_COLUMN_DATE ].Width = (Int32)( ( (float)lFullWidth ) * 0.30 );
        LisLocal.EndUpdate();

        // Remote list

        LisRemote.BeginUpdate();
        lFullWidth = LisRemote.Width - m_tOptions.CalcDPIValue( 30 );
        LisRemote.Columns[ ClassOptions.FTP_COLUMN_NAME ].Width = (Int32)( ( (float)lFullWidth ) * 0.45 );
        LisRemote.Columns[ ClassOptions.FTP_COLUMN_TYPE ].Width = (Int32)( ( (float)lFullWidth ) * 0.10 );
        LisRemote.Columns[ ClassOptions.FTP_COLUMN_SIZE ].Width = (Int32)( ( (float)lFullWidth ) * 0.15 );
        LisRemote.Columns[ ClassOptions.FTP_COLUMN_DATE ].Width = (Int32)( ( (float)lFullWidth ) * 0.30 );
        LisRemote.EndUpdate();

        m_bResizeUpdate = false;
    }
}


/// *************************************************************************
/// *                                                                       *
/// * ListFolderContent                                                     *
/// *                                                                       *
/// *************************************************************************

public Boolean  ListFolderContent( String sFolder )
{
    // Public entry for the parent window and for drag and drop. It lists an existing folder in the
    // local panel and returns false for anything else, so the caller can handle that case itself.
    if( ( sFolder == "" )  ||  ( Directory.Exists( sFolder ) == false ) )
    {
        return false;
    }
    CbbLocalFolder.Text = m_tOptions.AddPathSeparator( sFolder );
    BtnLocalFolderList_Click( null, null );
    return true;
}


/// *************************************************************************
/// *                                                                       *
/// * GetCurrentFTPClient                                                   *
/// *                                                                       *
/// *************************************************************************

private ClassFTPBase  GetCurrentFTPClient()
{
    // Both clients exist for the lifetime of the form, and every caller that talks to the server
    // comes through here, so m_bUseSFTP decides the protocol for all of them.
    if( m_bUseSFTP == true )
    {
        return m_tSFTP;
    }
    else
    {
        return m_tFTP;
    }
}


/// *************************************************************************
/// *                                                                       *
/// * IsCurrentlyBusy                                                       *
/// *                                                                       *
/// *************************************************************************

private Boolean  IsCurrentlyBusy()
{
    // Busy means the status panel is visible. EnableButtons sets that for operations (bNoStatus
    // false) but not for listings.
    return PnlStatus.Visible;
}


/// *************************************************************************
/// *                                                                       *
/// * StopProgress                                                          *
/// *                                                                       *
/// *************************************************************************

private void  StopProgress()
{
    // Reuses the Stop logic: it ends a remote scan, stops the worker thread and unlocks all the
    // controls.
    BtnStop_Click( null, null );
}    


/// *************************************************************************
/// *                                                                       *
/// * SetProgressMessage                                                    *
/// *                                                                       *
/// *************************************************************************

private void  SetProgressMessage( String sMessage, Int32 iProgressValue, Boolean bShowProgress )
{
    LblProcessing.Text = sMessage;
    // Values outside 0 to Maximum are ignored, so ProgressBar.Value never gets an out-of-range
    // value; with Maximum 5, a value of 6 leaves the bar as it is.
    if( ( iProgressValue >= 0 )  &&  ( iProgressValue <= PrbProgress.Maximum ) )
    {
        PrbProgress.Value = iProgressValue;
    }

    // The bar is shown for transfers and hidden for analysis messages, and Visible is written only
    // when it changes.
    if( bShowProgress == false )
    {
        if( PrbProgress.Visible == true )
        {
            PrbProgress.Visible = false;
        }
    }
    else
    {
        if( PrbProgress.Visible == false )
        {
            PrbProgress.Visible = true;
        }
    }
}    


/// *************************************************************************
/// *                                                                       *
/// * InitProgressRange                                                     *
/// *                                                                       *
/// *************************************************************************

private void InitProgressRange( Int32 iMaxRange )
{
    // A count of 0 or less keeps the old maximum and value.
    if( iMaxRange > 0 )
    {
        PrbProgress.Maximum = iMaxRange;
        PrbProgress.Value = 0;
    }
}


/// *************************************************************************
/// *                                                                       *
/// * GetRequestTitle                                                       *
/// *                                                                       *
/// *************************************************************************

public String  GetRequestTitle()
{
    // Caption for message boxes made of FTP_TITLE, the server text and the tab title; with server
    // myserver and no file it reads FTP_TITLE - myserver [Unnamed].
    return ClassOptions.FTP_TITLE + " - " + EdtServer.Text + " [" + m_sTitle + "]";
}

#endregion


#region -> Language Support

/// *************************************************************************
/// *                                                                       *
/// * SetLanguage                                                           *
/// *                                                                       *
/// *************************************************************************

private void  SetLanguage()
{
    // Each text comes from m_tLanguage by key, with the English text as the default.
    LblServer.Text = m_tLanguage.EntryGetString( "FrmChild.LblServer", "Server" );
    LblUser.Text = m_tLanguage.EntryGetString( "FrmChild.LblUser", "User" );
    LblPassword.Text = m_tLanguage.EntryGetString( "FrmChild.LblPassword", "Password" );
    LblPort.Text = m_tLanguage.EntryGetString( "FrmChild.LblPort", "Port" );
    TolTip.SetToolTip( BtnFTPSettings, m_tLanguage.EntryGetString( "FrmChild.BtnFTPSettings", "FTP settings" ) );
    TolTip.SetToolTip( BtnConnect, m_tLanguage.EntryGetString( "FrmChild.BtnConnect", "Connect" ) );
    TolTip.SetToolTip( BtnDisconnect, m_tLanguage.EntryGetString( "FrmChild.BtnDisconnect", "Disconnect" ) );

    LblLocalFolder.Text = m_tLanguage.EntryGetString( "FrmChild.LblLocalFolder", "Local folder" );
    PopLocalListFiles.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalListFiles", "List files" );
    PopLocalSelectAll.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalSelectAll", "Select all" );
    PopLocalInvertSelection.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalInvertSelection", "Invert selection" );
    PopLocalCopyContent.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalCopyContent", "Copy content" );
    PopLocalSaveContent.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalSaveContent", "Save content" );
    PopLocalCreateFolder.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalCreateFolder", "Create folder" );
    PopLocalRename.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalRename", "Rename" );
    PopLocalDelete.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalDelete", "Delete" );
    PopLocalShred.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalShred", "Shred" );
    PopLocalUpload.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalUpload", "Upload" );
    PopLocalProperties.Text = m_tLanguage.EntryGetString( "FrmChild.PopLocalProperties", "Properties" );

    TolTip.SetToolTip( BtnLocalFolderSelect, m_tLanguage.EntryGetString( "FrmChild.BtnLocalFolderSelect", "Select local folder" ) );
    TolTip.SetToolTip( BtnLocalFolderList, m_tLanguage.EntryGetString( "FrmChild.BtnLocalFolderList", "List files of local folder" ) );
    TolTip.SetToolTip( BtnLocalParent, m_tLanguage.EntryGetString( "FrmChild.BtnLocalParent", "Parent local folder" ) );

    LblRemoteFolder.Text = m_tLanguage.EntryGetString( "FrmChild.LblRemoteFolder", "Remote folder" );
    PopRemoteDownload.Text = m_tLanguage.EntryGetString( "FrmChild.PopRemoteDownload", "Download" );
    TolTip.SetToolTip( PctSFTP, m_tLanguage.EntryGetString( "FrmChild.PctSFTP", "SFTP connection" ) );
    TolTip.SetToolTip( PctConnected, m_tLanguage.EntryGetString( "FrmChild.PctConnected", "Connection established" ) );
    TolTip.SetToolTip( BtnRemoteFolderList, m_tLanguage.EntryGetString( "FrmChild.BtnRemoteFolderList", "List files of remote folder" ) );
    TolTip.SetToolTip( BtnRemoteParent, m_tLanguage.EntryGetString( "FrmChild.BtnRemoteParent", "Parent remote folder" ) );

    LisLocal.Columns[ 0 ].Text = m_tLanguage.EntryGetString( "FrmChild.LisLocal0", "Name" );
    LisLocal.Columns[ 1 ].Text = m_tLanguage.EntryGetString( "FrmChild.LisLocal1", "Type" );
    LisLocal.Columns[ 2 ].Text = m_tLanguage.EntryGetString( "FrmChild.LisLocal2", "Size" );
    LisLocal.Columns[ 3 ].Text = m_tLanguage.EntryGetString( "FrmChild.LisLocal3", "Date" );
    LisLocal.Columns[ 4 ].Text = m_tLanguage.EntryGetString( "FrmChild.LisLocal4", "Path" );

    BtnStop.Text = m_tLanguage.EntryGetString( "FrmChild.BtnStop", "Stop" );

    m_sMUnnamed = m_tLanguage.EntryGetString( "FrmChild.m_sMUnnamed", "Unnamed" );
    m_sMConnecting = m_tLanguage.EntryGetString( "FrmChild.m_sMConnecting", "Connecting" );
    // The message strings keep their placeholders, which the callers fill with String.Format.
    m_sMConnectionFailed = m_tLanguage.EntryGetString( "FrmChild.m_sMConnectionFailed", "FTP connection failed. Server: '{0}', user: '{1}', port: '{2}'." );
    m_sMFailedToLoad = m_tLanguage.EntryGetString( "FrmChild.m_sMFailedToLoad", "Failed to load file" );
    m_sMFailedToSave = m_tLanguage.EntryGetString( "FrmChild.m_sMFailedToSave", "Failed to save file" );
    m_sMRename = m_tLanguage.EntryGetString( "FrmChild.m_sMRename", "Rename" );
    m_sMRenameMessage = m_tLanguage.EntryGetString( "FrmChild.m_sMRenameMessage", "Enter new name for '{0}':" );
    m_sMRenameFailed = m_tLanguage.EntryGetString( "FrmChild.m_sMRenameFailed", "Failed to rename file '{0}'." );
    m_sMCreateFolder = m_tLanguage.EntryGetString( "FrmChild.m_sMCreateFolder", "Create folder" );
    m_sMCreateFolderMessage = m_tLanguage.EntryGetString( "FrmChild.m_sMCreateMessage", "Create folder in '{0}':" );
    m_sMCreateFolderFailed = m_tLanguage.EntryGetString( "FrmChild.m_sMCreateFolderFailed", "Failed to create folder '{0}'." );
    m_sMDeleting = m_tLanguage.EntryGetString( "FrmChild.m_sMDeleting", "Deleting [{0}/{1}] : '{2}'" );
    m_sMSureToDelete = m_tLanguage.EntryGetString( "FrmChild.m_sMSureToDelete", "Sure to delete '{0}'?" );
    m_sMDeleteFailed = m_tLanguage.EntryGetString( "FrmChild.m_sMDeleteFailed", "Delete failed for {0} files!" );
    m_sMShredding = m_tLanguage.EntryGetString( "FrmChild.m_sMShredding", "Shredding [{0}/{1} - {2}/{3}] : '{4}'" );
    m_sMSureToShred = m_tLanguage.EntryGetString( "FrmChild.m_sMSureToShred", "Sure to shred '{0}'?" );
    m_sMShreddingFailed = m_tLanguage.EntryGetString( "FrmChild.m_sMShreddingFailed", "Shredding failed for {0} files!" );
    m_sMAnalyzing = m_tLanguage.EntryGetString( "FrmChild.m_sMAnalyzing", "Analyzing [{0}/{1}]: '{2}'." );
    m_sMSureToReplace = m_tLanguage.EntryGetString( "FrmChild.m_sMSureToReplace", "File '{0}' already exists. Sure to replace?" );
    m_sMUploading = m_tLanguage.EntryGetString( "FrmChild.m_sMUploading", "Uploading [{0}/{1} - {2}/{3}] : '{4}'" );
    m_sMUploadFailed = m_tLanguage.EntryGetString( "FrmChild.m_sMUploadFailed", "Upload failed for {0} files!" );
    m_sMDownloading = m_tLanguage.EntryGetString( "FrmChild.m_sMDownloading", "Downloading [{0}/{1} - {2}/{3}] : '{4}'" );
    m_sMDownloadFailed = m_tLanguage.EntryGetString( "FrmChild.m_sMDownloadFailed", "Download failed for {0} files!" );
    m_sMLocalFolder = m_tLanguage.EntryGetString( "FrmChild.m_sMLocalFolder", "Local folder (files: {0}, folders {1})" );
    m_sMRemoteFolder = m_tLanguage.EntryGetString( "FrmChild.m_sMRemoteFolder", "Remote folder (files: {0}, folders {1})" );

    // The remote column titles copy the local ones, so only the local keys need translations.
    for( Int32 iIndex = 0; iIndex < LisLocal.Columns.Count; iIndex++ )
    {
        LisRemote.Columns[ iIndex ].Text = LisLocal.Columns[ iIndex ].Text;
    }

    // The remote menu texts copy the local texts for the same reason.
    PopRemoteListFiles.Text = PopLocalListFiles.Text;
    PopRemoteSelectAll.Text = PopLocalSelectAll.Text;
    PopRemoteInvertSelection.Text = PopLocalInvertSelection.Text;
    PopRemoteCopyContent.Text = PopLocalCopyContent.Text;
    PopRemoteSaveContent.Text = PopLocalSaveContent.Text;
    PopRemoteCreateFolder.Text = PopLocalCreateFolder.Text;
    PopRemoteRename.Text = PopLocalRename.Text;
    PopRemoteDelete.Text = PopLocalDelete.Text;
    PopRemoteShred.Text = PopLocalShred.Text;
    PopRemoteProperties.Text = PopLocalProperties.Text;

    // The plain label texts double as the empty-list titles in PerformUpdateListViewTitles, so
    // they are stored before that method overwrites the labels.
    m_sMLocalFolderEmpty = LblLocalFolder.Text;
    m_sMRemoteFolderEmpty = LblRemoteFolder.Text;
}

#endregion
}
}
