using System.IO;

namespace DorneTo.LOGBOOK.IMPORT_EXPORT
{
    /// <summary>
    /// The folder of the QSL card and e-mail templates, in the logbook's data folder. The first
    /// run copies the shipped templates from the same name with "_" into it.
    /// </summary>
    public static class QSL
    {
        public static string qslSubFolder = "QSL";

        public static string getQSLfolder
        {
            get { return LogBook.dataFolderB + qslSubFolder; }
        }

        public static string getQSLfolderB
        {
            get { return getQSLfolder + Path.DirectorySeparatorChar; }
        }
    }
}
