/*
 * Pads the text of one receipt row with spaces to a fixed width chosen by the first attribute
 * byte. Bit 0x20 selects 48 columns, otherwise 24. Bit 0x01 centres the text; otherwise bit 0x02
 * right-aligns it; otherwise it is left-aligned. The public format builds the result in the row
 * field through a private overload and returns it.
 */
using System;
using System.Text;
using System.Linq;

namespace MPos.ConnectionLayer.Plugin
{
    public class ReceiptFormatter
    {

        /// <summary>
        /// Written by the private format overload and returned by the public one, so the value
        /// persists between calls.
        /// </summary>
        private string row;

        public string format(string text, byte[] attributes)
        {
            int rowSize = 24;

            // For example, attributes[0] = 0x21 gives a 48-column row with the text centred. Only
            // attributes[0] is read.
            if ((attributes[0] & 0x20) != 0)
            {
                rowSize = 48;
            }
            else {
                rowSize = 24;        
            }
           

            // Centring is checked first, so if both 0x01 and 0x02 are set the row is centred.
            if ((attributes[0] & 0x01) != 0)
            {
                formatCenteredRow(text, rowSize);
            }
            else if ((attributes[0] & 0x02) != 0)
            {
                formatRightAlignedRow(text, rowSize);
            }
            else
            {
                formatLeftAlignedRow(text, rowSize);
            }

            return row;
        }

        private void formatLeftAlignedRow(String text, int rowSize)
        {
            int textSize = text.Length;
            format(text, 0, rowSize - textSize);
        }

        private void formatRightAlignedRow(String text, int rowSize)
        {
            int textSize = text.Length;
            format(text, rowSize - textSize, 0);
        }

        private void  formatCenteredRow(String text, int rowSize)
        {
            int textSize = text.Length;
            // For example, a width of 24 and a 5-character text give 9 spaces on the left and 10
            // on the right; an odd leftover space goes to the right.
            int leftFillerSize = (rowSize - textSize) / 2;
            format(text, leftFillerSize, rowSize - leftFillerSize - textSize);
        }

        private void format(String text, int leftFillerSize, int rightFillerSize)
        {
            String leftFiller = buildFiller(leftFillerSize);
            String rightFiller = buildFiller(rightFillerSize);

            row = leftFiller + text + rightFiller;
        }

        /// <summary>
        /// A zero or negative size gives an empty string, so text longer than the width comes back
        /// unpadded and untruncated.
        /// </summary>
        private String buildFiller(int fillerSize)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < fillerSize; i++)
            {
                sb.Append(' ');
            }
            return sb.ToString();
        }
    }
}
