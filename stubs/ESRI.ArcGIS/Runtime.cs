// Stand-in for the GIS host runtime's runtime binding: it reports itself as the one installed
// runtime, Engine at this assembly's Major.Minor version, and binds that product alone.
using System.Collections.Generic;
using System.Linq;

namespace ESRI.ArcGIS
{
    public enum ProductCode
    {
        Server,
        Desktop,
        Engine
    }

    public class RuntimeInfo
    {
        public ProductCode Product { get; set; }
        public string Version { get; set; }
    }

    public static class RuntimeManager
    {
        public static IEnumerable<RuntimeInfo> InstalledRuntimes
        {
            get
            {
                System.Version v = typeof(RuntimeManager).Assembly.GetName().Version;
                return new[] { new RuntimeInfo { Product = ProductCode.Engine, Version = v.Major + "." + v.Minor } };
            }
        }

        public static bool Bind(ProductCode product)
        {
            return InstalledRuntimes.Any(r => r.Product == product);
        }
    }
}
