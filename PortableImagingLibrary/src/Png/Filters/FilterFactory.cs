/*
 * Accepts only the adaptive filter method and returns a fresh AdaptiveFilter, so each caller gets
 * its own previous-line state; any other method throws InvalidImageFormatException.
 */
using PortableImagingLibrary.Exceptions;

namespace PortableImagingLibrary.Png.Filters
{
    internal static class FilterFactory
    {
        public static IFilter CreateFilter(FilterType filterType)
        {
            if (filterType != FilterType.AdaptiveFiltering)
            {
                throw new InvalidImageFormatException("Unknown filter method");
            }
            return new AdaptiveFilter();
        }
    }
}
