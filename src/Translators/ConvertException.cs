using Translator.Readers;

namespace Translators
{
    class ConvertException
    {
        public string Translate(AppcationExceptions.CommonException e)
        {
            if (e != null)
            {
                AppcationExceptions.CommonException ex = e;
                // Codes of zero or below are not looked up; the exception's own message is used
                // instead.
                if (ex != null && ex.ErrorCode > 0)
                {
                    AbstractReader reader = AbstractReader.getReader(ReaderTypes.EmbeddedText);
                    // Code 1042 is rethrown to the caller instead of being translated.
                    if (ex.ErrorCode == 1042)
                    {
                        throw e;
                    }
                    return reader.getString(ex.ErrorCode);
                }
                else
                    return e.Message;
            }
            else
                return string.Empty;

        }

    }
}
