/*
 * Turns each command-line argument into an exception and prints what
 * ExceptionTranslator.UnknowException returns for it. Numeric arguments become a CommonException
 * carrying that code, and other text becomes a plain Exception.
 */
using System;
using AppcationExceptions;
using Translator;

namespace TranslatorExample
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: TranslatorExample.exe <error code | message>...");
                return;
            }
            foreach (string arg in args)
            {
                int code;
                // For example, "1" gives CommonException(1, "Error code 1"), while "abc" gives
                // Exception("abc").
                Exception e = int.TryParse(arg, out code)
                    ? new CommonException(code, "Error code " + code)
                    : new Exception(arg);
                // A CommonException escaping the translator is reported for this argument alone,
                // so the remaining arguments are still processed.
                try
                {
                    Console.WriteLine(arg + " -> " + ExceptionTranslator.UnknowException(e));
                }
                catch (CommonException)
                {
                    Console.WriteLine(arg + " -> rethrown");
                }
            }
        }
    }
}
