using System;
using System.IO;

namespace com.mivenia.framework.common
{
    public static class Io
    {
        /// <summary>
        /// Die Datei im Ordner "mivenia ADS" der Eigenen Dokumente (der Ordner wird angelegt).
        /// </summary>
        public static string GetFileNameInXADSDocuments(string fileName)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "mivenia ADS");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }
    }
}
