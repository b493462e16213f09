using System;

namespace Alritec.Framework.Plugin.Core
{
    /// <summary>
    /// Business error of the framework and its plugins; ExceptionHandler shows its message.
    /// </summary>
    public class BaseException : Exception
    {
        public BaseException(string message) : base(message)
        {
        }

        public BaseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class BaseExceptionHandlers
    {
        /// <summary>
        /// Text to show for a business error: its message.
        /// </summary>
        public static string HandleException(BaseException exception)
        {
            return exception.Message;
        }
    }
}
