namespace MPos.ConnectionLayer
{
    public class CheckSoftwareUpdateResult
    {
        private CheckSoftwareUpdateResultCode result;

/**
 * <summary>Sets the result of check software update operation.</summary>  
 * <param name="result">result of check software update operation</param>  
 */

        public void setResult(CheckSoftwareUpdateResultCode result)
        {
            this.result = result;
        }


/**
 * <summary>Gets the result of check software update operation.</summary>  
 * <returns> Result of an implemented check software update operation</returns>  
 */

        public CheckSoftwareUpdateResultCode getResult()
        {
            return result;
        }
    }
}
