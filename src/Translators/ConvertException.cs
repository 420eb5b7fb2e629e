/*
 * Maps a CommonException to display text: a positive error code is looked up through the
 * embedded-text reader, code 1042 is rethrown to the caller, other codes give the exception's own
 * message, and null gives an empty string.
 */
using Translator.Readers;

namespace Translators
{
    class ConvertException
    {
        public string Translate(AppcationExceptions.CommonException e)
        {
            if (e != null)
            {
                if (e != null && e.ErrorCode > 0)
                {
                    AbstractReader reader = AbstractReader.getReader(ReaderTypes.EmbeddedText);
                    if (e.ErrorCode == 1042)
                    {
                        throw e;
                    }
                    return reader.getString(e.ErrorCode);
                }
                else
                    return e.Message;
            }
            else
                return string.Empty;

        }

    }
}
