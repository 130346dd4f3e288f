/*
 * Drives a serially connected terminal through the IAE17 calls, keeping one set of ECR, POS, COM
 * and Ethernet structures per instance. Each public operation first reallocates all four
 * structures and fills the serial settings. It then sets one floating-point control bit, opens the
 * port with InitRS232, queries status, pays if asked, and calls IAE17AX_Free; Free also runs
 * before any exception from those calls is rethrown. Outputs stay in the instance's private
 * structures.
 */
using System;
using System.Linq;
using System.Text;

namespace DorsaTro
{
    public class ZalreviaIngenicoCom
    {
        /// <summary>
        /// These are struct fields rather than properties, so Initialization and ref passing act on
        /// the stored value itself.
        /// </summary>
        private ZalreviaIngenico.TPOSData tposData;

        private ZalreviaIngenico.TECRData ecrData;

        private ZalreviaIngenico.TETHParameters teth;

        private ZalreviaIngenico.TCOMParameters tcom;

        public void initStructure()
        {
            this.tposData.Initialization();
            this.ecrData.Initialization();
            this.tcom.Initialization();
            this.teth.Initialization();
        }

        /// <summary>
        /// Passed to _controlfp as new value and mask. Only the bit in _EM_INVALID changes, and it
        /// is set because _MCW_EW includes that bit.
        /// </summary>
        uint _MCW_EW = 0x0008001f;

        uint _EM_INVALID = 0x00000010;

        public ZalreviaIngenicoCom()
        {
        }

        public void Status(int parAmount, string parCom, int parPort)
        {
            this.initStructure();

            ZalreviaIngenico.EncodeStringValueInField(parCom, ref tcom.COMPort);
            tcom.BaudRate[0] = 4;
            tcom.DataBits[0] = 1;
            tcom.Parity[0] = 0;
            tcom.StopBits[0] = 1;

            try
            {
                ZalreviaIngenico._controlfp(_MCW_EW, _EM_INVALID);

                ZalreviaIngenico.IAE17AX_InitRS232(ref this.tcom);
                ZalreviaIngenico.IAE17AX_Status(ref this.ecrData, ref this.tposData);
                ZalreviaIngenico.IAE17AX_Free();

                ZalreviaIngenico._controlfp(_MCW_EW, _EM_INVALID);
            }
            catch (System.Exception e)
            {
                // Free runs before the rethrow so the library is released, and a bare throw keeps
                // the original stack trace.
                ZalreviaIngenico.IAE17AX_Free();
                throw;
            }
        }
        public void Payment(int parAmount, string parCom, int parPort)
        {
            this.initStructure();
            ZalreviaIngenico.EncodeStringValueInField(parCom, ref tcom.COMPort);
            // The amount is written as decimal text, so 1250 becomes "1250". Text longer than 9
            // characters makes CopyTo throw before any native call.
            ZalreviaIngenico.EncodeStringValueInField(parAmount.ToString(), ref ecrData.Amount);
            tcom.BaudRate[0] = 4;
            tcom.DataBits[0] = 1; // Default 8 data bit
            tcom.Parity[0] = 0; // Nessuna parità
            tcom.StopBits[0] = 1; // 1 stop bit

            try
            {
                ZalreviaIngenico._controlfp(_MCW_EW, _EM_INVALID);

                ZalreviaIngenico.IAE17AX_InitRS232(ref this.tcom);
                ZalreviaIngenico.IAE17AX_Status(ref this.ecrData, ref this.tposData);
                ZalreviaIngenico.IAE17AX_Payment(ref this.ecrData, ref this.tposData);
                ZalreviaIngenico.IAE17AX_Free();

                ZalreviaIngenico._controlfp(_MCW_EW, _EM_INVALID);
            }
            catch (System.Exception e)
            {
                ZalreviaIngenico.IAE17AX_Free();
                throw;
            }
        }

        /// <summary>
        /// Uses the same byte filtering and 24-character reflow as ZalreviaIngenico.getReceipt.
        /// </summary>
        private string getReceipt(byte[] ticketBytes)
        {
            string res = "";
            try
            {
                ticketBytes = Array.FindAll(ticketBytes, val => val >= 32 && val <= 122).ToArray();
                res = Encoding.ASCII.GetString(ticketBytes).Trim('\0');
                res = getStringPart(res, 24);
            }
            catch (Exception e)
            {
            }
            return res;
        }
        public string getStringPart(string str, int len)
        {
            try
            {
                if (str.Length <= len)
                    return str + "\r\n";
                return str.Substring(0, len) + "\r\n" + getStringPart(str.Substring(len), len);
            }
            catch (Exception e)
            {
                return "";
            }
        }
    }
}
