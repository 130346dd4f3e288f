using System;

namespace MPos.ConnectionLayer
{
    public class PosStatus
    {
        private PosStatusCode posStatusCode;

/**
 * <summary>Sets the status of POS.</summary>  
 * <param name="posStatusCode">is one of POS_STATUS values</param> 
 */

        public void setPosStatusCode(PosStatusCode posStatusCode)
        {
            this.posStatusCode = posStatusCode;
        }

        /**
 * <summary>Gets the status of POS.</summary>  
 * <returns> int representing one of POS_STATUS values</returns> 
 */

        public PosStatusCode getPosStatusCode()
        {
            return posStatusCode;
        }

       

        /**
 * <summary>Converts POSStatus to string</summary> 
 * <returns> String which contains all the data of POSStatus object as string</returns> 
 */
        public override string ToString()
        {
			return ""+posStatusCode;
        }

    }
}
