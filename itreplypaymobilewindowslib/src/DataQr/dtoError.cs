using MobilePosQRLibUniversal;
using MobilePosQRLibUniversal.Common;
using System.Xml.Serialization;

namespace it.reply.pay.mobile.windows.lib.DataQr
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
   [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
   public partial class dtoError
   {

      private string errorCodeField;

      private string errorMessageField;

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string errorCode
      {
         get
         {
            return this.errorCodeField;
         }
         set
         {
            this.errorCodeField = value;
         }
      }

      [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
      public string errorMessage
      {
         get
         {
            return this.errorMessageField;
         }
         set
         {
            this.errorMessageField = value;
         }
      }
   }
}
