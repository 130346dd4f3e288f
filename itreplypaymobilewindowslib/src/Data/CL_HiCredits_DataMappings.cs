/*
 * Converts a connection-layer receipt into an array of cb2ReceiptRow objects, one per receipt row,
 * carrying each row's number, attribute and text as strings.
 */
using System.Collections.Generic;

namespace it.reply.pay.mobile.windows.lib.Data
{
    public class CL_HiCredits_DataMappings
    {
        public static cb2ReceiptRow[] createCb2ReceiptRow(MPos.ConnectionLayer.Receipt receipt)
        {
            int rowCount = receipt.getNumReceiptRows();
            List<MPos.ConnectionLayer.ReceiptRow> rows = receipt.getRows();
            cb2ReceiptRow[] receiptRows = new cb2ReceiptRow[rowCount];

            int rowNumber;
            MPos.ConnectionLayer.ReceiptRow receiptRow;
            cb2ReceiptRow cb2RecRow;
            for (int i = 0; i < rowCount; i++)
            {
                // Rows are fetched by 1-based row number, so slot i holds row i+1, stored as text
                // (e.g. 3 becomes "3"); a row count of zero yields an empty array.
                rowNumber = i+1;
                receiptRow = receipt.getReceiptRowByRowNumber(rowNumber);
                cb2RecRow = new cb2ReceiptRow();
                cb2RecRow.rowNumber = "" + rowNumber;
                cb2RecRow.attribute = "" + receiptRow.getAttribute();
                cb2RecRow.Value = receiptRow.getText();

                receiptRows[i] = cb2RecRow;
            }

            return receiptRows;
        }
    }
}
