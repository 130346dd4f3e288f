/*
 * Applies and reverses Png scanline filtering one line at a time, working in place in the caller's
 * array. Both directions share one buffer that holds the previous line in unfiltered form, so
 * lines must be passed top to bottom in one sequence. A change of line length allocates a new,
 * all-zero previous line. FilterLine tries every filter and keeps the one whose residues, read as
 * signed bytes, have the smallest absolute sum; ReconstructLine adds the prediction back. Both use
 * Predict, so the encoder and decoder agree on every prediction.
 */
using System;
using PortableImagingLibrary.Exceptions;

namespace PortableImagingLibrary.Png.Filters
{
    /// <summary>
    /// Png filter method 0: each line starts with a byte naming one of five filters (None, Sub, Up, Average, Paeth).
    /// Lines come one by one; the filter keeps the previous line, unfiltered, itself.
    /// </summary>
    internal class AdaptiveFilter : IFilter
    {
        private const int _filterCount = 5;
        private byte[] _previousLine;
        private byte[] _candidate;
        private byte[] _best;

        public void ReconstructLine(byte[] sourceLine, byte bytesPerPixel)
        {
            var previous = GetPreviousLine(sourceLine.Length);
            var filter = sourceLine[0];
            if (filter >= _filterCount)
            {
                throw new InvalidImageFormatException(string.Format("Invalid filter type {0}", filter));
            }
            for (var i = 1; i < sourceLine.Length; i++)
            {
                // Index 0 holds the filter byte, so pixel bytes start at 1 and a left neighbour
                // exists only past index bytesPerPixel; e.g. with 3 bytes per pixel, index 4 reads
                // index 1, while indexes 1 to 3 use 0.
                var left = i > bytesPerPixel ? sourceLine[i - bytesPerPixel] : 0;
                var upperLeft = i > bytesPerPixel ? previous[i - bytesPerPixel] : 0;
                // The byte cast wraps the sum modulo 256, as Png filter arithmetic requires; left
                // is read from sourceLine, which is already reconstructed at earlier indexes.
                sourceLine[i] = (byte) (sourceLine[i] + Predict(filter, left, previous[i], upperLeft));
            }
            // Keeps the reconstructed line, filter byte included, as the upper line for the next
            // call.
            Buffer.BlockCopy(sourceLine, 0, previous, 0, sourceLine.Length);
        }

        /// <summary>
        /// Filters the line in place with the filter that gives the smallest sum of absolute differences
        /// </summary>
        public void FilterLine(byte[] sourceLine, byte bytesPerPixel)
        {
            var previous = GetPreviousLine(sourceLine.Length);
            // _candidate and _best are always allocated together, so checking _best alone is
            // enough.
            if (_best == null || _best.Length != sourceLine.Length)
            {
                _candidate = new byte[sourceLine.Length];
                _best = new byte[sourceLine.Length];
            }
            var bestSum = long.MaxValue;
            for (var filter = 0; filter < _filterCount; filter++)
            {
                _candidate[0] = (byte) filter;
                long sum = 0;
                for (var i = 1; i < sourceLine.Length; i++)
                {
                    var left = i > bytesPerPixel ? sourceLine[i - bytesPerPixel] : 0;
                    var upperLeft = i > bytesPerPixel ? previous[i - bytesPerPixel] : 0;
                    // Left and upper-left come from the unfiltered source, because sourceLine is
                    // only overwritten after every filter has been tried.
                    _candidate[i] = (byte) (sourceLine[i] - Predict(filter, left, previous[i], upperLeft));
                    // Reading each residue as signed makes 255 count as 1 and 250 as 6, so small
                    // negative differences score low.
                    sum += Math.Abs((int)(sbyte) _candidate[i]);
                }
                // The strict less-than keeps the lowest-numbered filter on ties, and swapping the
                // arrays keeps the winner without copying it.
                if (sum < bestSum)
                {
                    bestSum = sum;
                    var swap = _best;
                    _best = _candidate;
                    _candidate = swap;
                }
            }
            // The unfiltered line must be saved as the previous line before sourceLine is
            // overwritten with the filtered bytes.
            Buffer.BlockCopy(sourceLine, 0, previous, 0, sourceLine.Length);
            Buffer.BlockCopy(_best, 0, sourceLine, 0, sourceLine.Length);
        }

        private byte[] GetPreviousLine(int length)
        {
            if (_previousLine == null || _previousLine.Length != length)
            {
                _previousLine = new byte[length];
            }
            return _previousLine;
        }

        private static int Predict(int filter, int left, int up, int upperLeft)
        {
            switch (filter)
            {
                case 1:
                    return left;
                case 2:
                    return up;
                case 3:
                    // Integer division floors the average because both inputs are non-negative;
                    // e.g. 7 and 4 predict 5.
                    return (left + up) / 2;
                case 4:
                    var estimate = left + up - upperLeft;
                    var toLeft = Math.Abs(estimate - left);
                    var toUp = Math.Abs(estimate - up);
                    var toUpperLeft = Math.Abs(estimate - upperLeft);
                    // Ties go to left, then up, then upper-left; e.g. left 10, up 20 and
                    // upper-left 15 give an estimate of 15 and distances 5, 5 and 0, so upper-left
                    // is chosen.
                    return toLeft <= toUp && toLeft <= toUpperLeft ? left : toUp <= toUpperLeft ? up : upperLeft;
                // Filter 0 predicts 0; ReconstructLine rejects values above 4 before they get
                // here, and FilterLine never passes them.
                default:
                    return 0;
            }
        }
    }
}
