using System;

namespace MPos.ConnectionLayer
{
    /// <summary>
    /// POS information
    /// </summary>
    public class PosInfo
    {

        private String softwareRelease = null;
        private String productCode = null;
        private String productRelease = null;
        /**
    * <summary>Gets software release code</summary>  
    * <returns>String software release code</returns> 
    */

        public String getSoftwareRelease()
        {
            return softwareRelease;
        }
        /**
 * <summary>Sets software release code</summary>  
 * <param name="softwareRelease">software release code</param>   
 */

        public void setSoftwareRelease(String softwareRelease)
        {
            this.softwareRelease = softwareRelease;
        }
        /**
 * <summary>Gets product code</summary>  
 * <returns>String product code</returns> 
 */

        public String getProductCode()
        {
            return productCode;
        }
        /**
 * <summary>Sets product code</summary> 
 * <param name="productCode">product code</param>  
 */

        public void setProductCode(String productCode)
        {
            this.productCode = productCode;
        }
        /**
 * <summary>Gets product release code</summary> 
 * <returns>String product release code</returns>  
 */

        public String getProductRelease()
        {
            return productRelease;
        }
        /**
 * <summary>Sets product release code</summary>
 * <param name="productRelease">product release code</param>   
 */

        public void setProductRelease(String productRelease)
        {
            this.productRelease = productRelease;
        }
    }
}
