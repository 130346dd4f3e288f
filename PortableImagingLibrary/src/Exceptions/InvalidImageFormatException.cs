using System;

namespace PortableImagingLibrary.Exceptions
{
    /// <summary>
    /// The image data is damaged or does not follow its format
    /// </summary>
    public class InvalidImageFormatException : Exception
    {
        public InvalidImageFormatException(string message) : base(message)
        {
        }
    }
}
