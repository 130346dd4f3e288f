/*
 * Data sent and received for transactions: opening a new one, storing its result with the receipt
 * rows, listing and fetching stored ones, period totals, and a recovery request with a status and
 * a reason. The classes are serialized with XmlSerializer. Nullable members and the Specified
 * flags let optional values be left out of the XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.Data
{
    public class dtoMposNewTransactionRequest
    {
        public decimal fullPrice { get; set; }
        public decimal total { get; set; }
        /// <summary>
        /// discountType and discountAmount are nullable, so a transaction without a discount can
        /// leave them unset.
        /// </summary>
        public discountType? discountType { get; set; }
        public decimal? discountAmount { get; set; }
        public string note { get; set; }
    }

    public class dtoMposNewTransactionResponse : dtoStatus
    {
        public string transactionId { get; set; }
    }

    /// <summary>The result of a transaction, stored at the back-end under its transactionId.</summary>
    public class dtoMposTransactionDataToStoreRequest
    {
        public string transactionId { get; set; }
        public operationType operationType { get; set; }
        public paymentType paymentType { get; set; }
        /// <summary>
        /// Under the XmlSerializer naming rule, paymentTypeSpecified decides whether paymentType is
        /// written: while it is false the element is omitted, and reading sets it when the element
        /// is present. XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool paymentTypeSpecified { get; set; }
        public transactionStatus transactionStatus { get; set; }
        /// <summary>
        /// Nullable, unlike transactionStatus, so the result can be absent while the status is set.
        /// </summary>
        public transactionResult? transactionResult { get; set; }
        public decimal total { get; set; }
        /// <summary>
        /// totalSpecified controls whether total is written, by the same rule as
        /// paymentTypeSpecified.
        /// </summary>
        [XmlIgnore]
        public bool totalSpecified { get; set; }
        public DateTime? transactionTime { get; set; }
        public string posId { get; set; }
        public string terminalId { get; set; }
        public string merchantId { get; set; }
        public string acquirerId { get; set; }
        public string acquirerName { get; set; }
        public string approvalCode { get; set; }
        public string actionCode { get; set; }
        public string stan { get; set; }
        public string pan { get; set; }
        public string emvAppID { get; set; }
        public string posMessage { get; set; }
        public cardType cardType { get; set; }
        /// <summary>
        /// cardType is written only while cardTypeSpecified is true.
        /// </summary>
        [XmlIgnore]
        public bool cardTypeSpecified { get; set; }
        public technologyType technologyType { get; set; }
        /// <summary>
        /// technologyType is written only while technologyTypeSpecified is true.
        /// </summary>
        [XmlIgnore]
        public bool technologyTypeSpecified { get; set; }
        /// <summary>
        /// Each receipt row becomes its own cb2ReceiptRow element, with no wrapper element.
        /// </summary>
        [XmlElement("cb2ReceiptRow")]
        public cb2ReceiptRow[] cb2ReceiptRow { get; set; }
    }

    /// <summary>
    /// One receipt line, given by row number, attribute and value, all three kept as strings.
    /// </summary>
    public class cb2ReceiptRow
    {
        public string rowNumber { get; set; }
        public string attribute { get; set; }
        public string Value { get; set; }
    }

    public class dtoReceipt
    {
        public operationType operationType { get; set; }
        [XmlElement("cb2ReceiptRow")]
        public cb2ReceiptRow[] cb2ReceiptRow { get; set; }
    }

    /// <summary>A transaction as the back-end keeps it.</summary>
    public class dtoMposTransactionResponse : dtoStatus
    {
        public string transactionId { get; set; }
        public operationType operationType { get; set; }
        public paymentType paymentType { get; set; }
        public transactionStatus transactionStatus { get; set; }
        public decimal fullPrice { get; set; }
        public decimal total { get; set; }
        public discountType? discountType { get; set; }
        public decimal? discountAmount { get; set; }
        public string note { get; set; }
        public DateTime? transactionTime { get; set; }
        public string posId { get; set; }
        public string terminalId { get; set; }
        public string stan { get; set; }
        public string pan { get; set; }
        public bool isReversible { get; set; }
    }

    public class dtoMposTransactionsResponse : dtoStatus
    {
        /// <summary>
        /// The list starts empty rather than null.
        /// </summary>
        public dtoMposTransactionsResponse()
        {
            transaction = new List<dtoMposTransactionResponse>();
        }

        /// <summary>
        /// Takes the other response's list object itself, not a copy, so changes made through
        /// either are seen in both; a null other gives an empty list and a count of 0.
        /// </summary>
        public dtoMposTransactionsResponse(dtoMposTransactionsResponse other) : base(other)
        {
            transaction = other?.transaction ?? new List<dtoMposTransactionResponse>();
            totalNumberOfTransactionsFound = other?.totalNumberOfTransactionsFound ?? 0;
        }

        [XmlElement("transaction")]
        public List<dtoMposTransactionResponse> transaction { get; set; }
        /// <summary>
        /// A value separate from the number of elements in transaction.
        /// </summary>
        public int totalNumberOfTransactionsFound { get; set; }
    }

    public class dtoMposGetTransactionRequest
    {
        public string key { get; set; }
    }

    /// <summary>
    /// The bounds of the period for a report.
    /// </summary>
    public class dtoMposReport
    {
        public DateTime date_from { get; set; }
        public DateTime date_to { get; set; }
    }

    /// <summary>The totals of the payments and reversals of a period.</summary>
    public class dtoTransactionsReportResponse : dtoStatus
    {
        public int numberOfPayments { get; set; }
        public decimal totalPayments { get; set; }
        public int numberOfReversals { get; set; }
        public decimal totalReversals { get; set; }
    }

    public class dtoMposRecoverTransactionRequest
    {
        public string transactionId { get; set; }
        public transactionStatus transactionStatus { get; set; }
        public string undefinedReason { get; set; }
    }
}
