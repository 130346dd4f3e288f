/*
 * Captures the local time once at construction and keeps it as four preformatted strings, two
 * compact ones for messages and two for receipts, all built from the same instant so they always
 * agree.
 */
using System;
using System.Globalization;

namespace MPos.ConnectionLayer
{
    public class TransactionDate
    {
        private string messageDate;
        private string messageTime;
        private string receiptDate;
        private string receiptTime;

        public TransactionDate()
        {
            DateTime now = DateTime.Now;
            Calendar calendar = CultureInfo.InvariantCulture.Calendar;

            messageDate = String.Format("{0:d04}{1:d02}{2:d02}", calendar.GetYear(now), calendar.GetMonth(now), calendar.GetDayOfMonth(now));
            // Hour 9, minute 5, second 3 gives "090503"; the receipt form two lines below gives
            // "09:05", dropping seconds.
            messageTime = String.Format("{0:d02}{1:d02}{2:d02}", calendar.GetHour(now), calendar.GetMinute(now), calendar.GetSecond(now));
            // year % 100 keeps only the last two digits, which d02 pads, so a year ending in 07
            // prints "07".
            receiptDate = String.Format("{0:d02}/{1:d02}/{2:d02}", calendar.GetDayOfMonth(now), calendar.GetMonth(now), calendar.GetYear(now) % 100);
            receiptTime = String.Format("{0:d02}:{1:d02}", calendar.GetHour(now), calendar.GetMinute(now));
        }

        public String getMessageDate()
        {
            return messageDate;
        }

        public String getMessageTime()
        {
            return messageTime;
        }

        public String getReceiptDate()
        {
            return receiptDate;
        }

        public String getReceiptTime()
        {
            return receiptTime;
        }
    }
}
