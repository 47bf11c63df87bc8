namespace FTP.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("FTP.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap btn_new
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_new", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_delete
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_delete", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_rename
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_rename", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_new_folder
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_new_folder", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_ftp_options
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_ftp_options", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_options
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_options", resourceCulture); }
        }

        internal static System.Drawing.Bitmap btn_properties
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("btn_properties", resourceCulture); }
        }

        internal static System.Drawing.Bitmap img_background
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("img_background", resourceCulture); }
        }

        internal static System.Drawing.Bitmap img_connected
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("img_connected", resourceCulture); }
        }

        internal static System.Drawing.Bitmap img_sftp
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("img_sftp", resourceCulture); }
        }
    }
}
