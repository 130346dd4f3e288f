/*
 * Holds one receipt line's text with an attribute bit mask. The flags are distinct powers of two,
 * so they combine by OR; for example, DOUBLE_HEIGHT | MERCHANT = 0x11.
 */
using System;

namespace MPos.ConnectionLayer
{
    public class ReceiptRow
    {
        public const int ROW_ATTRIBUTE_DOUBLE_HEIGHT = 0x1;
        public const int ROW_ATTRIBUTE_COMPRESSED = 0x2;
        public const int ROW_ATTRIBUTE_SIGNATURE = 0x4;
        public const int ROW_ATTRIBUTE_CLIENT = 0x8;
        public const int ROW_ATTRIBUTE_MERCHANT = 0x10;

        private String text;
        private int attribute;

        public ReceiptRow(String text, int attribute)
        {
            this.text = text;
            this.attribute = attribute;
        }

        public String getText()
        {
            return text;
        }

        public int getAttribute()
        {
            return attribute;
        }
    }
}
