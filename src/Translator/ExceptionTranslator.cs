/*
 * Turns an exception into text for the user. A CommonException is passed to ConvertException,
 * which looks up text by its error code. Any other exception is appended to a log file beside the
 * executable, with its inner exception's details, and the fixed fallback message from Environments
 * is returned. A null exception gives an empty string.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Translator.Readers;
using Translators;

namespace Translator
{
    public static class ExceptionTranslator
    {
        public static string Translate(AppcationExceptions.CommonException e)
        {
            ConvertException converter = new ConvertException();
            return converter.Translate(e);
        }

        public static string UnknowException(Exception e)
        {
            //if sent a CommonException
            if (e == null)
                return string.Empty;
            // A CommonException is never logged here; its text comes from the error-code lookup,
            // and anything thrown during that lookup reaches the caller.
            if (e is AppcationExceptions.CommonException)
            {
                AppcationExceptions.CommonException comE = e as AppcationExceptions.CommonException;
                if (comE == null)
                    return string.Empty;
                else
                    return Translate(comE);
            }
            //if general Exception
            try
            {
                // The log sits in the same directory as the running executable; if that file is
                // not found, nothing is written but the fallback message is still returned.
                FileInfo appFileInfo = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
                if (appFileInfo.Exists)
                {
                    if (e != null)
                    {
                        string logFilePath = appFileInfo.Directory.FullName + "\\log.txt";
                        // FileMode.Append creates the log on first use and otherwise writes at its
                        // end, so entries from earlier calls are kept.
                        using (FileStream fs = new FileStream(logFilePath, FileMode.Append, FileAccess.Write))
                        using (TextWriter textout = new StreamWriter(fs))
                        {
                            textout.WriteLine("Date:" + DateTime.Now.ToString());
                            textout.WriteLine("Exception: " + e.ToString());
                            textout.WriteLine("StackTrace: " + e.StackTrace);
                            textout.WriteLine("Message: " + e.Message);
                            textout.WriteLine("Source :" + e.Source);
                            if (e.InnerException != null)
                            {
                                textout.WriteLine("----->Inner Exception: " + e.InnerException.ToString());
                                textout.WriteLine("----->Inner StackTrace: " + e.InnerException.StackTrace);
                                textout.WriteLine("----->Inner Message: " + e.InnerException.Message);
                                textout.WriteLine("----->Inner Source :" + e.InnerException.Source);
                            }
                            // The dashed line marks where one logged exception ends and the next
                            // begins.
                            textout.WriteLine("----------------------------------------------------");
                            textout.Flush();
                            textout.Close();
                        }
                    }
                }
            }
            catch
            {
            }
            // Reached after logging or after the empty catch has swallowed an I/O error, so
            // logging problems never stop the fallback message from being returned.
            return Environments.UnknowMessageString;
        }
    }
}
