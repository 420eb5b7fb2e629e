using System;

namespace AppcationExceptions
{
    /// <summary>
    /// Exception carrying an error code that is looked up in the message table.
    /// </summary>
    public class CommonException : Exception
    {
        public int ErrorCode { get; }

        public CommonException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }
    }
}
