using MobilePosQRLibUniversal;
using MobilePosQRLibUniversal.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace it.reply.pay.mobile.windows.lib.DataQr
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
   [System.Xml.Serialization.XmlRootAttribute("dtoMobilePOS", Namespace = "", IsNullable = false)]
   public partial class DtoMobilePOS
   {

      private string contractidField;

      private string usernameField;

      private string logoField;

      private string insigniaField;

      private string merchantURLField;

      private string pOSTypeField;

      private List<dtoCircuit> acceptedCircuitsField;

      private List<dtoReceiptAddress> receiptAddressField;

      private string enabledField;

      private string ragionesocialeField;

      private string pOSIdField;

      public DtoMobilePOS()
      {
         this.receiptAddressField = new List<dtoReceiptAddress>();
         this.acceptedCircuitsField = new List<dtoCircuit>();
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string contractid
      {
         get
         {
            return this.contractidField;
         }
         set
         {
            this.contractidField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string username
      {
         get
         {
            return this.usernameField;
         }
         set
         {
            this.usernameField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string logo
      {
         get
         {
            return this.logoField;
         }
         set
         {
            this.logoField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string insignia
      {
         get
         {
            return this.insigniaField;
         }
         set
         {
            this.insigniaField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string merchantURL
      {
         get
         {
            return this.merchantURLField;
         }
         set
         {
            this.merchantURLField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string POSType
      {
         get
         {
            return this.pOSTypeField;
         }
         set
         {
            this.pOSTypeField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute("acceptedCircuits", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public List<dtoCircuit> acceptedCircuits
      {
         get
         {
            return this.acceptedCircuitsField;
         }
         set
         {
            this.acceptedCircuitsField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute("receiptAddress", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public List<dtoReceiptAddress> receiptAddress
      {
         get
         {
            return this.receiptAddressField;
         }
         set
         {
            this.receiptAddressField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string enabled
      {
         get
         {
            return this.enabledField;
         }
         set
         {
            this.enabledField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string ragionesociale
      {
         get
         {
            return this.ragionesocialeField;
         }
         set
         {
            this.ragionesocialeField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string POSId
      {
         get
         {
            return this.pOSIdField;
         }
         set
         {
            this.pOSIdField = value;
         }
      }
   }
}
