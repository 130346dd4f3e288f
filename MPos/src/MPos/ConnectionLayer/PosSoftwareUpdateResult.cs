namespace MPos.ConnectionLayer
{
    public class PosSoftwareUpdateResult
    {
        private PosSoftwareUpdateResultCode result;

/**
 * <summary>Sets the update result</summary>  
 * <param name="result">status of the software update</param>  
 */

        public void setResult(PosSoftwareUpdateResultCode result)
        {
            this.result = result;
        }

/**
 * <summary>Gets the update result.</summary>  
 * <returns>status of the software update</returns>  
 */

        public PosSoftwareUpdateResultCode getResult()
        {
            return result;
        }
    }
}
