namespace RetailSale.Properties
{
    /// <summary>
    /// 强类型资源类:图片在 Resources 目录,由 Properties/Resources.resx 引用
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
                    resourceMan = new global::System.Resources.ResourceManager("RetailSale.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap favicon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("favicon"); }
        }

        internal static global::System.Drawing.Bitmap shezhi
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("shezhi"); }
        }

        internal static global::System.Drawing.Bitmap ico_alpha_Run_32x32
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ico_alpha_Run_32x32"); }
        }
    }
}
