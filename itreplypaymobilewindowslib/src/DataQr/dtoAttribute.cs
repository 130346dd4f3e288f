using MobilePosQRLibUniversal;
using MobilePosQRLibUniversal.Common;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace it.reply.pay.mobile.windows.lib.DataQr
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = true)]
   public partial class dtoAttribute
   {

      private List<dtoPropValue> addField;

      private string nameField;

      private string descriptionField;

      private string attrIdField;

      public dtoAttribute()
      {
         this.addField = new List<dtoPropValue>();
      }

      [System.Xml.Serialization.XmlElementAttribute("add", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public List<dtoPropValue> add
      {
         get
         {
            return this.addField;
         }
         set
         {
            this.addField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string name
      {
         get
         {
            return this.nameField;
         }
         set
         {
            this.nameField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string description
      {
         get
         {
            return this.descriptionField;
         }
         set
         {
            this.descriptionField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string attrId
      {
         get
         {
            return this.attrIdField;
         }
         set
         {
            this.attrIdField = value;
         }
      }
   }
}
