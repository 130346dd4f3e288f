using MobilePosQRLibUniversal;
using MobilePosQRLibUniversal.Common;
using System.Xml.Serialization;

namespace it.reply.pay.mobile.windows.lib.DataQr
{
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34230")]
   [System.Xml.Serialization.XmlRootAttribute("circuit", Namespace = "", IsNullable = false)]
   public partial class dtoCircuit
   {

      private string nField;

      private int idField;

      private string feeField;

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string n
      {
         get
         {
            return this.nField;
         }
         set
         {
            this.nField = value;
         }
      }

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public int id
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

      [System.Xml.Serialization.XmlAttributeAttribute()]
      public string fee
      {
         get
         {
            return this.feeField;
         }
         set
         {
            this.feeField = value;
         }
      }
   }
}
