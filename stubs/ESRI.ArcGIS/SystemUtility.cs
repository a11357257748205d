// Stand-in for the GIS host runtime's document helper: it "compacts" a document by copying its
// bytes to the target, replacing a file already there.
namespace ESRI.ArcGIS.SystemUtility
{
    public interface IDocumentHelper
    {
        void Defragment(string inFile, string outFile);
    }

    public class DocumentHelperClass : IDocumentHelper
    {
        public void Defragment(string inFile, string outFile)
        {
            System.IO.File.Copy(inFile, outFile, true);
        }
    }
}
