using System;
using ESRI.ArcGIS;
using System.Windows.Forms;
using ESRI.ArcGIS.SystemUtility;
using ESRI.ArcGIS.esriSystem;
using System.Reflection;

namespace DocDefragmenter
{
    /// <summary>
    /// Entry point. With no arguments it runs the window; with arguments it compacts args[0] into
    /// args[1] from the console. It binds an installed ArcGIS runtime and checks out a license
    /// first.
    /// </summary>
    internal static class Program
    {
        private static LicenseInitializer _LicenseInitializer;

        //Main Method    
        [STAThread()]
        static void Main(string[] args)
        {
            //Apply the locale configured for ArcGIS to the current thread
            ESRI.ArcGIS.esriSystem.IArcGISLocale locale = new ESRI.ArcGIS.esriSystem.ArcGISLocaleClass();
            // The culture must be set before any resource string is read, so every message comes
            // out in the locale configured for ArcGIS.
            locale.SetThreadLocale();
            locale.SetThreadUILocale();

            //Set default culture for system.windows.forms namespace
            locale.SetLocale();

            // The thread culture is replaced only when its LCID differs from the configured one.
            bool isCurrentCultureSameAsLocaleConfiguredInSystem = (System.Threading.Thread.CurrentThread.CurrentCulture.LCID == locale.Locale);
            if (!isCurrentCultureSameAsLocaleConfiguredInSystem)
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(locale.Locale);

            //Sync current UI Culture with the configured locale
            bool isCurrentUICultureSameAsLocaleConfiguredInSystem = (System.Threading.Thread.CurrentThread.CurrentUICulture.LCID == locale.UILocale);
            if (!isCurrentUICultureSameAsLocaleConfiguredInSystem)
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(locale.UILocale);

            //Variable to hold the requirement for ArcGIS Version
            string requiredVersion = GetVersionString();

            //Try to load the ArcGIS Server, ArcGIS for Desktop or ArcGIS Engine runtime that's installed
            //All of these runtime types can perform defragmentation. If no valid runtime is found, output a message and close
            if (!TryLoadVersion(ProductCode.Server, requiredVersion) && !TryLoadVersion(ProductCode.Desktop, requiredVersion) && !TryLoadVersion(ProductCode.Engine, requiredVersion))
            {
                //If this is a GUI interaction, display a message box; otherwise write to the console
                if (args.Length == 0)
                    RTLMessageBox.Show(DocDefragmenter.Properties.Resources.ErrorNoInstall);
                else
                    Console.WriteLine(DocDefragmenter.Properties.Resources.ErrorNoInstall);
                // Nothing has been initialized at this point, so there is no license to shut down.
                return;
            }

            _LicenseInitializer = new LicenseInitializer();

            //License levels that can be used for defragmentation
            esriLicenseProductCode[] desiredLicenses = new esriLicenseProductCode[] { esriLicenseProductCode.esriLicenseProductCodeEngine, esriLicenseProductCode.esriLicenseProductCodeEngineGeoDB, esriLicenseProductCode.esriLicenseProductCodeBasic, esriLicenseProductCode.esriLicenseProductCodeStandard, esriLicenseProductCode.esriLicenseProductCodeAdvanced };
            //Record and handle valid license checkout
            bool licenseInitializerSuccess = _LicenseInitializer.InitializeApplication(desiredLicenses, new esriLicenseExtensionCode[] { });

            // Having no arguments is what selects the GUI. Any argument count above zero takes the
            // command-line path.
            if (args.Length == 0)
            {
                if (!licenseInitializerSuccess)
                {
                    RTLMessageBox.Show(DocDefragmenter.Properties.Resources.ErrorNoLic, DocDefragmenter.Properties.Resources.ErrorNoLicCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Releases whatever the initializer set up, even though checkout failed.
                    _LicenseInitializer.ShutdownApplication();
                    return;
                }

                //Proceed with GUI-based defragmentation
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
            else
            {
                //Handle valid license checkout
                if (!licenseInitializerSuccess)
                {
                    Console.WriteLine(DocDefragmenter.Properties.Resources.ErrorNoLic);
                    _LicenseInitializer.ShutdownApplication();
                    return;
                }

                //Proceed with comand-line based defragmentation
                try
                {
                    //Allocates a new console for the current process
                    NativeMethods.AllocConsole();

                    //Valid extensions
                    System.Collections.Generic.List<string> validExtensions = new System.Collections.Generic.List<string>();
                    validExtensions.Add(".mxd");
                    validExtensions.Add(".mxt");
                    validExtensions.Add(".sxd");
                    validExtensions.Add(".3dd");

                    //Proper command-line format: "path to file1" "path to file2"
                    string inFile = args[0];
                    string outFile = args[1];

                    //Check for valid fileNames existences
                    if (System.IO.File.Exists(inFile) == false)
                    {
                        Console.WriteLine(string.Format(DocDefragmenter.Properties.Resources.ErrorNoSource, inFile));
                        _LicenseInitializer.ShutdownApplication();
                        return;
                    }
                    // The target must not already exist, because the command line never
                    // overwrites.
                    if (System.IO.File.Exists(outFile) == true)
                    {
                        Console.WriteLine(string.Format(DocDefragmenter.Properties.Resources.ErrorTargetExists, outFile));
                        _LicenseInitializer.ShutdownApplication();
                        return;
                    }

                    System.IO.FileInfo inFileInfo = new System.IO.FileInfo(inFile);

                    //Make sure the source file extension is valid
                    if (validExtensions.Contains(inFileInfo.Extension.ToLower()) == false)
                    {
                        Console.WriteLine(string.Format(DocDefragmenter.Properties.Resources.ErrorInvalidSource, inFile));
                        _LicenseInitializer.ShutdownApplication();
                        return;
                    }

                    //Make sure the target file extension is valid as well
                    if (outFile.EndsWith(inFileInfo.Extension, StringComparison.OrdinalIgnoreCase) == false)
                    {
                        Console.WriteLine(DocDefragmenter.Properties.Resources.ErrorInvalidTarget);
                        _LicenseInitializer.ShutdownApplication();
                        return;
                    }

                    //Defragment inFile and save it to outFile
                    IDocumentHelper docHelper = new DocumentHelperClass();
                    docHelper.Defragment(inFile, outFile);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(string.Format(DocDefragmenter.Properties.Resources.ErrorGeneric, ex.Message));
                }
            }

            //When finished, if runtime was initialized, shut it down
            if (_LicenseInitializer != null)
            {
                // Reached after the form closes or after the console run; the early returns inside
                // the try shut down before they leave.
                _LicenseInitializer.ShutdownApplication();
            }
        }

        /// <summary>
        /// The version must match the Major.Minor string exactly, for example "10.2".
        /// </summary>
        private static bool IsInstalled(ProductCode product, string requiredVersion)
        {
            foreach (RuntimeInfo i in RuntimeManager.InstalledRuntimes)
            {
                if (i.Product == product && i.Version == requiredVersion)
                    return true;
            }

            return false;
        }

        private static string GetVersionString()
        {
            //If the assembly version was set to 10.2.0.0, we need 10.2
            Version v = Assembly.GetExecutingAssembly().GetName().Version;
            return v.Major + "." + v.Minor;
        }

        private static bool TryLoadVersion(ProductCode p, string version)
        {
            // The && short-circuits, so Bind is attempted only for a product installed at the
            // required version. Main tries Server, then Desktop, then Engine, and stops at the
            // first one that binds.
            return IsInstalled(p, version)
                && RuntimeManager.Bind(p);
        }
    }

    /// <summary>
    /// MessageBox wrappers that right-align and use RTL reading when the current UI culture is
    /// right-to-left. The shorter overloads default to an empty caption, an OK button and no icon.
    /// </summary>
    public static class RTLMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            //Check if machine is RTL and if its multi-lingual by checking the resolved threaded CurrentUICulture
            //No need to use !=MsoFlipMode.msoFlipNone to check for RTL as we do not Mirror (currently) the main form and its controls
            MessageBoxOptions opt = 0;
            if (System.Globalization.CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                opt = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }
            return MessageBox.Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, opt);
        }

    }
}
