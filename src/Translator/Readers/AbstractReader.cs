using System;
using System.IO;
using System.Reflection;

namespace Translator.Readers
{
    public enum ReaderTypes
    {
        EmbeddedText = 0
    }

    /// <summary>
    /// Abstract Class Provide some function for others readers.
    /// </summary>
    public abstract class AbstractReader
    {
        /// <summary>
        /// Get an Configure of Translator with ID.
        /// </summary>
        /// <param name="idMessage">Message ID</param>
        /// <returns>Content of Custom Message. Empty if no message</returns>
        public abstract string getString(int idMessage);

        /// <summary>
        /// Build and return an Reader depend on Reader Type
        /// </summary>
        /// <param name="readerType">Reader Type</param>
        /// <returns>Reader</returns>
        public static AbstractReader getReader(ReaderTypes readerType)
        {
            // Stays null for any enum value without a matching case, so callers get null rather
            // than an exception.
            AbstractReader OutReader = null;
            switch(readerType)
            {
                case ReaderTypes.EmbeddedText:
                    OutReader = new EmbeddedTextFileReader();
                    break;
            }

            return OutReader;
        }
        /// <summary>
        /// Build and return the default Reader
        /// </summary>
        /// <returns></returns>
        public static AbstractReader getReader()
        {
            return new EmbeddedTextFileReader();
        }
    }

    /// <summary>
    /// Class help get Translator Message from Embedded Text Message File
    /// </summary>
    class EmbeddedTextFileReader : AbstractReader
    {
        private const string fileName = "Translator.TextForlders.TextFile.txt";
        private const string separator = "=";
        /// <summary>
        /// Get an Configure of Translator from File.
        /// </summary>
        /// <param name="idMessage">Message ID</param>
        /// <returns>Content of Custom Message. Empty if no message</returns>
        public override string getString(int idMessage)
        {
            // The table is read from the assembly's embedded resource each call, so edits need a
            // rebuild, not a file copy.
            Assembly assembly = GetType().Assembly;
            Stream inputStream = assembly.GetManifestResourceStream(fileName);
            using (TextReader freader = new StreamReader(inputStream))
            {
                string checkLine = "";
                string key = "";
                int indexOfSeparator = -1;
                int readedid = 0;
                // Lines have the form "id=text"; blank lines and lines without "=" are skipped.
                while (freader.Peek() >= 0)
                {
                    checkLine = freader.ReadLine();
                    if (checkLine == "")
                    {
                        continue;
                    }
                    indexOfSeparator = checkLine.IndexOf(separator);
                    if (indexOfSeparator < 0)
                    {
                        continue;
                    }
                    // Only the part before the first "=" is the key, so the text itself may contain
                    // "=". Example: "12=a=b" gives "a=b" for id 12.
                    key = checkLine.Substring(0, indexOfSeparator);
                   
                    // Keys that are not integers are ignored, which allows comment lines like "#x=y".
                    if (int.TryParse(key, out readedid))
                    {
                        if (readedid == idMessage)
                        {
                            // The first matching line wins; later duplicates of the same id are never
                            // reached.
                            return checkLine.Substring(indexOfSeparator + 1);
                        }
                    }
                }
                // Unknown ids give an empty string, not an error.
                return "";
            }
        }
    }
}
