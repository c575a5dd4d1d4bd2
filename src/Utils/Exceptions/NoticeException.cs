using System;

namespace Raltanex.Utils.Exceptions
{
    /// <summary>
    /// An exception whose message is a notice to the user rather than an error.
    /// </summary>
    public class NoticeException : Exception
    {
        public NoticeException(string message)
            : base(message)
        {
        }
    }
}
