using MobilePosQRLibUniversal;
using MobilePosQRLibUniversal.Common;
using System.Xml.Serialization;

namespace it.reply.pay.mobile.windows.lib.DataQr
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   public partial class dtoMoveTransaction
   {

      private bool moveTransactionField;

      private string idField;

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public bool moveTransaction
      {
         get
         {
            return this.moveTransactionField;
         }
         set
         {
            this.moveTransactionField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string id
      {
         get
         {
            return this.idField;
         }
         set
         {
            this.idField = value;
         }
      }
   }
}
