// Stand-in for the GIS host runtime's system library: the locale, the licence codes and the
// licence service. The configured locale is the culture the process started with, and the licence
// service always refuses: it grants no product and no extension.
using System.Globalization;
using System.Threading;

namespace ESRI.ArcGIS.esriSystem
{
    public interface IArcGISLocale
    {
        void SetThreadLocale();
        void SetThreadUILocale();
        void SetLocale();
        int Locale { get; }
        int UILocale { get; }
    }

    public class ArcGISLocaleClass : IArcGISLocale
    {
        private readonly CultureInfo _Culture = CultureInfo.CurrentCulture;
        private readonly CultureInfo _UICulture = CultureInfo.CurrentUICulture;

        public int Locale { get { return _Culture.LCID; } }
        public int UILocale { get { return _UICulture.LCID; } }

        public void SetThreadLocale()
        {
            Thread.CurrentThread.CurrentCulture = _Culture;
        }

        public void SetThreadUILocale()
        {
            Thread.CurrentThread.CurrentUICulture = _UICulture;
        }

        public void SetLocale()
        {
            CultureInfo.DefaultThreadCurrentCulture = _Culture;
            CultureInfo.DefaultThreadCurrentUICulture = _UICulture;
        }
    }

    public enum esriLicenseProductCode
    {
        esriLicenseProductCodeEngine,
        esriLicenseProductCodeEngineGeoDB,
        esriLicenseProductCodeBasic,
        esriLicenseProductCodeStandard,
        esriLicenseProductCodeAdvanced
    }

    public enum esriLicenseExtensionCode
    {
    }

    public class LicenseService
    {
        public bool CheckOutProduct(esriLicenseProductCode product)
        {
            return false;
        }

        public bool CheckOutExtension(esriLicenseExtensionCode extension)
        {
            return false;
        }

        // Releases every licence checked out; this stand-in never grants one.
        public void Shutdown()
        {
        }
    }
}
