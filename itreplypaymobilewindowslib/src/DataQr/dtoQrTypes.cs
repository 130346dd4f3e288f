/*
 * Plain classes that XmlSerializer maps to and from the QR service's XML. Because XmlRoot sets an
 * empty namespace and no element name, each root element is the bare class name in no namespace.
 * Every value, prices included, is held as a string, so nothing here parses or formats numbers.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace it.reply.pay.mobile.windows.lib.DataQr
{
   // The data objects of the QR payment service that the client sends and reads.

   [XmlRoot(Namespace = "", IsNullable = false)]
   public partial class dtoStatus
   {
      public string statusCode { get; set; }
      public string errorCode { get; set; }
   }

   [XmlRoot(Namespace = "", IsNullable = false)]
   public partial class DtoId
   {
      public string id { get; set; }
   }

   [XmlRoot(Namespace = "", IsNullable = false)]
   public partial class dtoMobilePayStatus
   {
      public string qrCode { get; set; }
   }

   [XmlRoot(Namespace = "", IsNullable = false)]
   public partial class dtoPaymentItem
   {
      public string price { get; set; }
      public string paymentItemType { get; set; }
      public string currency { get; set; }
      public string shortDescription { get; set; }
   }

   /// <summary>A payment request as created: its QR code, the address of the code's image and the transaction it opened.</summary>
   [XmlRoot(Namespace = "", IsNullable = false)]
   public partial class dtoPaymentItemStatus
   {
      public string statusCode { get; set; }
      public string errorCode { get; set; }
      /// <summary>
      /// The underscore stays in the element name because XmlSerializer uses property names as they
      /// are.
      /// </summary>
      public string trans_id { get; set; }
      public string qrCode { get; set; }
      public string imgUrl { get; set; }
   }

   [XmlRoot(Namespace = "", IsNullable = false)]
   public partial class dtoTransaction
   {
      public string trans_id { get; set; }
      public string qrCode { get; set; }
      public string price { get; set; }
      public string currency { get; set; }
      public string status { get; set; }
   }

   [XmlRoot(Namespace = "", IsNullable = false)]
   public partial class dtoTransactions
   {
      /// <summary>
      /// XmlElement puts each list item straight under the root as a repeated dtoTransaction
      /// element, with no wrapping list element around them.
      /// </summary>
      [XmlElement("dtoTransaction")]
      public List<dtoTransaction> dtoTransaction { get; set; }
   }

   /// <summary>An address printed on the receipt.</summary>
   public partial class dtoReceiptAddress : dtoAddress
   {
   }

   public partial class dtoPropValue
   {
      /// <summary>
      /// These two are written as attributes of the element, as name="..." and value="...", not as
      /// child elements.
      /// </summary>
      [XmlAttribute]
      public string name { get; set; }
      [XmlAttribute]
      public string value { get; set; }
   }
}
