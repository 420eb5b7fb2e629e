/*
 * xUnit tests fix the translator's behaviour. Coded exceptions resolve through the message table.
 * Other exceptions are appended to log.txt next to the executable and get the generic message.
 * Both reader kinds return the same entry for id 1.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AppcationExceptions;
using Translator.Readers;
using Xunit;

namespace Translator.Tests
{
    // One class, so the tests that read log.txt never run side by side.
    public class TranslatorTests
    {
        const string FileNotFound = "Không tìm thấy tập tin!";
        static readonly string LogPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "log.txt");

        /// <summary>
        /// A missing file reads as empty, so the first logging run still has a baseline to compare
        /// against.
        /// </summary>
        static string ReadLog()
        {
            return File.Exists(LogPath) ? File.ReadAllText(LogPath) : "";
        }

        [Fact]
        public void CodedExceptionIsLookedUpByItsCode()
        {
            Assert.Equal(FileNotFound, ExceptionTranslator.Translate(new CommonException(1, "own")));
            // Code 0 keeps the exception's own message, while an id absent from the table, such as
            // 99, yields an empty string.
            Assert.Equal("own", ExceptionTranslator.Translate(new CommonException(0, "own")));
            Assert.Equal("", ExceptionTranslator.Translate(new CommonException(99, "own")));
            // Code 1042 is not translated, and the very same instance is thrown back out of
            // Translate.
            CommonException rethrown = new CommonException(1042, "own");
            Assert.Same(rethrown, Assert.Throws<CommonException>(() => ExceptionTranslator.Translate(rethrown)));

            // Coded exceptions must not be logged, so the file contents are compared before and
            // after.
            string before = ReadLog();
            Assert.Equal(FileNotFound, ExceptionTranslator.UnknowException(new CommonException(1, "own")));
            Assert.Equal(before, ReadLog());
        }

        [Fact]
        public void GeneralExceptionIsLoggedAndGetsTheGenericMessage()
        {
            string first = "first " + Guid.NewGuid();
            Assert.Equal(Environments.UnknowMessageString, ExceptionTranslator.UnknowException(new Exception(first)));
            string log = ReadLog();
            // Each entry starts with a Date line followed by the exception's text and ends with a
            // dashed separator and a newline.
            Assert.Matches("Date:.*\\r?\\nException: System.Exception: " + first, log);
            Assert.EndsWith("-----------" + Environment.NewLine, log);

            string second = "second " + Guid.NewGuid();
            ExceptionTranslator.UnknowException(new Exception(second));
            string after = ReadLog();
            // Logging appends, so the earlier content stays as a prefix and the new message
            // appears only after it.
            Assert.StartsWith(log, after);
            Assert.Contains(second, after.Substring(log.Length));

            // Null input yields an empty string instead of throwing.
            Assert.Equal("", ExceptionTranslator.UnknowException(null));
        }

        [Fact]
        public void ReadersReadTheMessageTableById()
        {
            Assert.Equal(FileNotFound, AbstractReader.getReader().getString(1));
            Assert.Equal(FileNotFound, AbstractReader.getReader(ReaderTypes.EmbeddedText).getString(1));
        }
    }
}
