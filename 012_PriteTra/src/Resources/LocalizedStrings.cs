namespace Resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class LocalizedStrings
    {
        #region Instance/Global Variable Declarations

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        #endregion

        #region Constructor(s)

        internal LocalizedStrings()
        {
        }

        #endregion

        #region Property Definition(s)

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("7defb28ab5594f228371c4a59cdbfb56.39da1cc76a4843528a9b8344cee2c4ef", typeof(LocalizedStrings).Assembly);
                    resourceMan = manager;
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        #endregion

        #region Instance/Accessor Methods

        internal static string LocalizedText01()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(45), resourceCulture);
        }

        internal static string LocalizedText02()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(46), resourceCulture);
        }

        internal static string LocalizedText03()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(47), resourceCulture);
        }

        internal static string LocalizedText04()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(48), resourceCulture);
        }

        internal static string LocalizedText05()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(49), resourceCulture);
        }

        internal static string LocalizedText06()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(50), resourceCulture);
        }

        internal static string LocalizedText07()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(19), resourceCulture);
        }

        internal static string LocalizedText08()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(51), resourceCulture);
        }

        internal static string LocalizedText09()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(52), resourceCulture);
        }

        internal static string LocalizedText10()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(53), resourceCulture);
        }

        internal static string LocalizedText11()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(54), resourceCulture);
        }

        internal static string LocalizedText12()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(55), resourceCulture);
        }

        internal static string LocalizedText13()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(56), resourceCulture);
        }

        internal static string LocalizedText14()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(57), resourceCulture);
        }

        internal static string LocalizedText15()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(58), resourceCulture);
        }

        internal static string LocalizedText16()
        {
            return ResourceManager.GetString(Protect_System.StringTable.GetString(59), resourceCulture);
        }

        #endregion
    }
}
