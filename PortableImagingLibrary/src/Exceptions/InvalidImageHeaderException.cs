using System;

namespace PortableImagingLibrary.Exceptions
{
    /// <summary>
    /// The data does not start as an image of the expected format, or its header is invalid
    /// </summary>
    public class InvalidImageHeaderException : Exception
    {
        public InvalidImageHeaderException(string message) : base(message)
        {
        }
    }
}
