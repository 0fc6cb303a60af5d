namespace LMAN.Properties
{
    /// <summary>
    /// Strongly typed access to the pictures in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("LMAN.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap _2015_Calvenex_Logo_250_63
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("_2015_Calvenex_Logo_250_63"); }
        }

        internal static global::System.Drawing.Bitmap solrarix
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("solrarix"); }
        }
    }
}
