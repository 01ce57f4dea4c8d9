using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
internal class Resources2
{
    private static CultureInfo resourceCulture;
    private static ResourceManager resourceMan;

    internal Resources2()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager Manager
    {
        get
        {
            if (resourceMan == null)
            {
                resourceMan = new ResourceManager("_e1UGz7paxWYmmPyYBLh4bvOleAX", typeof(Resources2).Assembly);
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

    internal static Bitmap SmImage
    {
        get
        {
            return (Bitmap) Manager.GetObject("SM", resourceCulture);
        }
    }

    internal static Bitmap ZombieImage
    {
        get
        {
            return (Bitmap) Manager.GetObject("zombie", resourceCulture);
        }
    }

    internal static Bitmap LfsSetImage
    {
        get
        {
            return (Bitmap) Manager.GetObject("LFS_SET", resourceCulture);
        }
    }
    
    internal static Bitmap CrossImage {
        get {
            return ((Bitmap)(Manager.GetObject("x", resourceCulture)));
        }
    }
}
