using MobilePosQRLibUniversal;
using MobilePosQRLibUniversal.Common;

namespace it.reply.pay.mobile.windows.lib.DataQr
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   public partial class dtoAddress
   {

      private long addressIdField;

      private string streetField;

      private string civicField;

      private string acnField;

      private string coField;

      private string cityField;

      private string zipField;

      private string countryField;

      private string aliasField;

      private string provField;

      private string editableField;

      private string alnField;

      private string afnField;

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public long addressId
      {
         get
         {
            return this.addressIdField;
         }
         set
         {
            this.addressIdField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string street
      {
         get
         {
            return this.streetField;
         }
         set
         {
            this.streetField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string civic
      {
         get
         {
            return this.civicField;
         }
         set
         {
            this.civicField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string acn
      {
         get
         {
            return this.acnField;
         }
         set
         {
            this.acnField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string co
      {
         get
         {
            return this.coField;
         }
         set
         {
            this.coField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string city
      {
         get
         {
            return this.cityField;
         }
         set
         {
            this.cityField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string zip
      {
         get
         {
            return this.zipField;
         }
         set
         {
            this.zipField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string country
      {
         get
         {
            return this.countryField;
         }
         set
         {
            this.countryField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string alias
      {
         get
         {
            return this.aliasField;
         }
         set
         {
            this.aliasField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string prov
      {
         get
         {
            return this.provField;
         }
         set
         {
            this.provField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string editable
      {
         get
         {
            return this.editableField;
         }
         set
         {
            this.editableField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string aln
      {
         get
         {
            return this.alnField;
         }
         set
         {
            this.alnField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string afn
      {
         get
         {
            return this.afnField;
         }
         set
         {
            this.afnField = value;
         }
      }
   }
}
