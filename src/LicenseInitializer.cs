using ESRI.ArcGIS.esriSystem;

namespace DocDefragmenter
{
    /// <summary>
    /// Checks out the first product license of the list that the license service grants, then
    /// every listed extension. ShutdownApplication releases them again, and may be called after a
    /// refused checkout.
    /// </summary>
    internal class LicenseInitializer
    {
        private LicenseService _LicenseService = new LicenseService();

        public bool InitializeApplication(esriLicenseProductCode[] productCodes, esriLicenseExtensionCode[] extensionLicenses)
        {
            bool productCheckedOut = false;
            foreach (esriLicenseProductCode productCode in productCodes)
            {
                if (_LicenseService.CheckOutProduct(productCode))
                {
                    productCheckedOut = true;
                    break;
                }
            }

            if (!productCheckedOut)
            {
                return false;
            }

            foreach (esriLicenseExtensionCode extensionCode in extensionLicenses)
            {
                if (!_LicenseService.CheckOutExtension(extensionCode))
                {
                    return false;
                }
            }

            return true;
        }

        public void ShutdownApplication()
        {
            _LicenseService.Shutdown();
        }
    }
}
