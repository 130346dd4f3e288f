/*
 * Declares the native IAE17 entry points used to drive a payment terminal, the packed byte-array
 * structures exchanged with them, and helpers built around those structures. Each struct must have
 * Initialization called before use, because it allocates every array at exactly its marshalling
 * size and the native side reads and writes fixed offsets. Input values are written into the
 * zeroed arrays with EncodeStringValueInField, and the structs are then passed by reference to the
 * native calls, which return with the output arrays filled. Afterwards getReceipt reflows the
 * Ticket bytes into 24-character lines, PopulateTransactionData copies chosen TPOSData values
 * through JSON into a transaction record, and ZalreviaPosIngenicoResponse turns the numeric result
 * codes into text.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Newtonsoft.Json;

namespace DorsaTro
{
    public static class ZalreviaIngenico
    {
        // Costanti valori restituiti da LastResult
        private const int IAE_OK = 0;
        /// <summary>
        /// Together with IAE_OK, these codes are matched by PaymentResultDescription. Any value
        /// outside 0 to 9 falls to its default branch, except -1, which that property reserves for
        /// a result not yet set.
        /// </summary>
        private const int IAE_COM_ERROR = 1;
        private const int IAE_PROTOCOL_ERROR = 2;
        private const int IAE_TIMEOUT = 3;
        private const int IAE_NOT_SUPPORTED = 4;
        private const int IAE_TIMEOUT_ACK = 5;
        private const int IAE_NAK = 6;
        private const int IAE_TICKET_ERROR = 7;
        private const int IAE_EXTRATAGS_ERROR = 8;
        private const int IAE_ABORT = 9;
        // Costanti valori restituiti da Status
        private const int IAE_POS_INITIALIZED = 0;
        /// <summary>
        /// These status codes are matched by StatusResultDescription. The value 8 has no constant,
        /// so a status of 8 reaches that property's default text, as does any other unlisted value
        /// except -1.
        /// </summary>
        private const int IAE_POS_CONFIGURED_NO_DLL = 1;
        private const int IAE_POS_OPERATING_AFTER_DLL = 2;
        private const int IAE_POS_NOT_ALIGNED = 3;
        private const int IAE_POS_KEYS_TO_BE_RELOADED = 4;
        private const int IAE_POS_DLL_REQUIRED_BY_HOST = 5;
        private const int IAE_POS_TMS_REQUIRED_BY_HOST = 6;
        private const int IAE_POS_REQUIRED_TRANSACTION_LOG_UPLOAD = 7;
        private const int IAE_POS_NOT_INITIALIZED = 9;

        /// <summary>
        /// Binds the C runtime _controlfp, whose first argument is the new control-word value and
        /// whose second is the mask of bits to change. Only the bits set in the mask are written,
        /// so a call with a one-bit mask alters just that bit and leaves the rest of the control
        /// word as it was.
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint _controlfp(uint a, uint b);

        /// <summary>
        /// Fills a caller-supplied byte buffer declared as 6 elements. A byte array is passed as a
        /// pointer to its data, so the native write lands in the caller's array. All IAE17 imports
        /// use stdcall and the ANSI character set, and SetLastError lets Marshal.GetLastWin32Error
        /// read the native error code after any of them.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_GetVersion", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern void IAE17AX_GetVersion
        (
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeConst = 6)]
            byte[] sText
        );

        /// <summary>
        /// Releases the library after a sequence of calls. The wrapper class calls it both at the
        /// end of each sequence and in its exception handler, so it runs whether or not a call in
        /// between throws a managed exception.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_Free", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern void IAE17AX_Free
        (
        );

        /// <summary>
        /// The timeout is passed as a plain 32-bit integer, with no unit conversion on this side.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_SetTimeout", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern void IAE17AX_SetTimeout
        (
            int timeout
        );

        /// <summary>
        /// Runs a payment using the amount and options already written into the ECR structure. Both
        /// structures hold byte arrays, so they are not blittable and are marshalled by copying
        /// them to native memory and, because of ref, back again afterwards; this copy-back is how
        /// the terminal's outputs reach the managed arrays.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_Payment", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int IAE17AX_Payment
        (
            ref TECRData ecr,
            ref TPOSData posData
        );

        /// <summary>
        /// Uses the same signature and in/out copying as the payment call, so fields the library
        /// writes are visible in both structures after it returns.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_Void", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int IAE17AX_Void
        (
            ref TECRData ecr,
            ref TPOSData posData
        );

        /// <summary>
        /// Takes the same pair of structures by reference, so any fields it fills are copied back
        /// into the managed arrays on return.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_LastResult", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int IAE17AX_LastResult
        (
            ref TECRData ecr,
            ref TPOSData posData
        );

        /// <summary>
        /// The wrapper class calls this right after InitRS232 and before any payment, passing the
        /// same structures that the payment then reuses.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_Status", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int IAE17AX_Status
        (
            ref TECRData ecr,
            ref TPOSData posData
        );

        /// <summary>
        /// Opens serial communication with the given settings and must precede the operation calls.
        /// The structure needs Initialization first, because its one-byte arrays are indexed
        /// directly when the settings are filled in.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_InitRS232", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern void IAE17AX_InitRS232
        (
            ref ZalreviaIngenico.TCOMParameters comParameters
        );

        /// <summary>
        /// Takes the ECR and POS structures like the other operation calls, so its outputs are
        /// copied back into their arrays on return.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_Closure", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int IAE17AX_Closure
        (
            ref TECRData ecr,
            ref TPOSData posData
        );

        /// <summary>
        /// Uses the same in/out marshalling of both structures as the other operation calls.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_Dll", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern int IAE17AX_Dll
        (
            ref TECRData ecr,
            ref TPOSData posData
        );

        /// <summary>
        /// This is the Ethernet alternative to InitRS232, taking a 16-byte address and a 6-byte
        /// port as byte arrays rather than strings. Initialization must run first so that both
        /// arrays exist at those sizes.
        /// </summary>
        [DllImport("IAE17.dll", EntryPoint = "IAE17AX_InitEth", ExactSpelling = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall, SetLastError = true)]
        public static extern void IAE17AX_InitEth
        (
            ref ZalreviaIngenico.TETHParameters ethParameters
        );

        /// <summary>
        /// Writes the UTF-8 bytes of value at the start of field with no terminator, relying on the
        /// unused tail still being zero from Initialization. For example, "COM3" in the 6-byte
        /// COMPort fills bytes 0 to 3 and leaves bytes 4 and 5 at zero, while a 6-byte value leaves
        /// no zero at all. A value longer than the field makes CopyTo throw ArgumentException, and
        /// a null value makes GetBytes throw. Bytes beyond the new value are not cleared, so a
        /// shorter value written over a longer one keeps the old tail.
        /// </summary>
        public static void EncodeStringValueInField(string value, ref byte[] field)
        {
            byte[] val = System.Text.Encoding.UTF8.GetBytes(value);
            val.CopyTo(field, 0);
        }

        /// <summary>
        /// Turns the raw Ticket bytes into printable text in 24-character lines, each ending with
        /// CR LF. Bytes outside 32 to 122 are dropped first, so nulls, control codes and any line
        /// breaks already in the ticket disappear, as do the ASCII characters above 'z'. For
        /// example, the bytes for "AB", then 0, 10 and "C", give "ABC" followed by CR LF. Any
        /// exception, including a null input, yields an empty string.
        /// </summary>
        public static string getReceipt(byte[] ticketBytes)
        {
            string res = "";
            try
            {
                ticketBytes = System.Array.FindAll(ticketBytes, val => val >= 32 && val <= 122).ToArray();
                // Every byte left after the filter is below 128, so ASCII decoding maps each one
                // to exactly one character.
                res = Encoding.ASCII.GetString(ticketBytes).Trim('\0');
                // A 50-character ticket becomes lines of 24, 24 and 2 characters, each followed by
                // CR LF.
                res = getStringPart(res, 24);
            }
            catch (System.Exception e)
            {
            }
            return res;
        }

        /// <summary>
        /// Splits str recursively into chunks of len characters and appends CR LF after every
        /// chunk, including the last. For example, "ABCDEFGHIJ" with len 4 gives ABCD, EFGH and IJ,
        /// each followed by CR LF, and an empty string returns a lone CR LF. Recursion depth is
        /// about the length divided by len, so a 4097-character text at 24 makes 171 nested calls.
        /// A null string or a negative len throws inside the try and returns an empty string.
        /// </summary>
        private static string getStringPart(string str, int len)
        {
            try
            {
                if (str.Length <= len)
                    return str + "\r\n";
                // If a deeper call fails, it returns an empty string for its own tail only; chunks
                // already produced by the outer calls are kept.
                return str.Substring(0, len) + "\r\n" + getStringPart(str.Substring(len), len);
            }
            catch (System.Exception e)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Extension method that copies eleven values into parData from ten keys of the response's
        /// TposData. Because the response goes through a JObject, each byte-array field appears as
        /// whatever ByteArrayConvertor writes, and ToString returns that token's text.
        /// IdRiconciliazioneBancaria receives the same AuthorizationCode token as AuthorizationCode
        /// does. A key absent from the JSON makes the indexer return null and ToString throw
        /// NullReferenceException. Nothing is read from EcrData.
        /// </summary>
        public static void PopulateTransactionData(this ZalreviaPosTransactionData parData, ZalreviaPosIngenicoResponse parResponse)
        {
            // FromObject serializes the public fields of both struct properties under the names
            // TposData and EcrData, alongside StatusResult, PaymentResult and the two description
            // properties.
            Newtonsoft.Json.Linq.JObject JsonResponse = Newtonsoft.Json.Linq.JObject.FromObject(parResponse);

            parData.TerminalId = JsonResponse["TposData"]["TerminalId"].ToString();
            parData.AcquirerId = JsonResponse["TposData"]["AcquirerId"].ToString();
            parData.TransactionType = JsonResponse["TposData"]["TransactionType"].ToString();
            parData.TransactionResult = JsonResponse["TposData"]["TransactionResult"].ToString();
            parData.KODescription = JsonResponse["TposData"]["KODescription"].ToString();
            parData.CardType = JsonResponse["TposData"]["CardType"].ToString();
            parData.PAN = JsonResponse["TposData"]["PAN"].ToString();
            parData.STAN = JsonResponse["TposData"]["STAN"].ToString();
            parData.AuthorizationCode = JsonResponse["TposData"]["AuthorizationCode"].ToString();
            parData.OperationNumber = JsonResponse["TposData"]["OperationNumber"].ToString();
            parData.IdRiconciliazioneBancaria = JsonResponse["TposData"]["AuthorizationCode"].ToString();

        }

        /// <summary>
        /// Output structure filled by the operation calls. Sequential layout with Pack = 1 places
        /// the fields back to back with no padding, so each array sits at an offset equal to the
        /// sum of the preceding SizeConst values. Reordering fields or changing any size therefore
        /// shifts every later field as the native side sees it. The JsonConverter attribute on each
        /// field controls how that field appears when the struct is serialized, as in
        /// PopulateTransactionData.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TPOSData
        {
            /// <summary>
            /// Terminal ID. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] TerminalId;

            /// <summary>
            /// Acquirer code. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] AcquirerId;

            /// <summary>
            /// Transaction type. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] TransactionType;

            /// <summary>
            /// Transaction result. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] TransactionResult;

            /// <summary>
            /// Error description. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] KODescription;

            /// <summary>
            /// Card type [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] CardType;

            /// <summary>
            /// Terminal transaction progressive receipt number [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] STAN;

            /// <summary>
            /// Credit of the POS. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 17)]
            public byte[] POSBalance;

            /// <summary>
            /// Bank's credit. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 17)]
            public byte[] BankBalance;

            /// <summary>
            /// PAN [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] PAN;

            /// <summary>
            /// Host authorization code [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] AuthorizationCode;

            /// <summary>
            /// Operation number[OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] OperationNumber;

            /// <summary>
            /// Amount authorization from host [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] AmountAuth;

            /// <summary>
            /// Preauthorization host code[OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PreauthorizationCode;

            /// <summary>
            /// Action Code Terminal[OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ActionCode;

            /// <summary>
            /// Date transmission operation dd:mmm:yy [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] DataTrs;

            /// <summary>
            /// Total received data to read. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] AmountEcho;

            /// <summary>
            /// Ticket not printed[OUT].
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4097)]
            public byte[] Ticket;

            /// <summary>
            /// Read track 2 result. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] EsitoLetturaTrk2;

            /// <summary>
            /// Track 2[OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 41)]
            public byte[] Trk2;

            /// <summary>
            /// Track 1 read outcome[OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] EsitoLetturaTrk1;

            /// <summary>
            /// Pan track1 [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 255)]
            public byte[] Trk1;

            /// <summary>
            /// POS status [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] StatoPos;

            /// <summary>
            /// Release data. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 65)]
            public byte[] InfoRelease;

            /// <summary>
            /// Data from GT[OUT].
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 256)]
            public byte[] DatiAggiuntiviDaGT;

            /// <summary>
            /// Allocates every array zero-filled at exactly its SizeConst length. The marshaller
            /// works from these lengths, so a size changed here must also be changed in the
            /// matching attribute. Calling it again discards any earlier output. Because it mutates
            /// the struct, it only takes effect on a variable or field, not on a copy returned by a
            /// property such as ZalreviaPosIngenicoResponse.TposData.
            /// </summary>
            public void Initialization()
            {
                this.TerminalId = new byte[9];
                this.AcquirerId = new byte[12];
                this.TransactionType = new byte[4];
                this.TransactionResult = new byte[3];
                this.KODescription = new byte[25];
                this.CardType = new byte[2];
                this.STAN = new byte[7];
                this.POSBalance = new byte[17];
                this.BankBalance = new byte[17];
                this.PAN = new byte[20];
                this.AuthorizationCode = new byte[7];
                this.OperationNumber = new byte[7];
                this.AmountAuth = new byte[7];
                this.PreauthorizationCode = new byte[7];
                this.ActionCode = new byte[4];
                this.DataTrs = new byte[8];
                this.AmountEcho = new byte[9];
                // This is the largest buffer, and getReceipt later turns it into text.
                this.Ticket = new byte[4097];
                this.EsitoLetturaTrk2 = new byte[4];
                this.Trk2 = new byte[41];
                this.EsitoLetturaTrk1 = new byte[4];
                this.Trk1 = new byte[255];
                this.StatoPos = new byte[2];
                this.InfoRelease = new byte[65];
                this.DatiAggiuntiviDaGT = new byte[256];
            }
        }

        /// <summary>
        /// Input and output structure for the operation calls, packed the same way as TPOSData, so
        /// field order and sizes must match the native layout exactly. The library writes back the
        /// fields marked OUT, and the rest are inputs set before the call, as the wrapper class
        /// does for Amount. Every field carries the same JSON converter as in TPOSData.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TECRData
        {
            /// <summary>
            /// Amount in cents
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] Amount;

            /// <summary>
            /// ECR identifier. Optional. String ended by \0 character.
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] ECRId;

            /// <summary>
            /// Payment operation type. Documentation in point 2.4.
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] PaymentType;

            /// <summary>
            /// Terminal ID. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] TerminalId;

            /// <summary>
            /// Contract number. Optional.
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 129)]
            public byte[] Contract;

            /// <summary>
            /// Preauthorization host code[OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] PreauthorizationCode;

            /// <summary>
            /// Terminal transaction progressive receipt number
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] STAN;

            /// <summary>
            /// Ticket to be printed by IAE. Optional.
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Ticket2Ecr;

            /// <summary>
            /// Additional data printing. Optional.
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DatiAgg;

            /// <summary>
            /// Like every field here, this must stay at 2 bytes to keep later fields such as
            /// TipoStornoR at their expected offsets.
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TypeReprint;

            /// <summary>
            /// Reversal type. 0= UNDEF, 2= AUTO
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TipoStornoR;

            /// <summary>
            /// Reversal PAN [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] PANABI;

            /// <summary>
            /// Reversal acquirer ID.
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] IdAcquirer;

            /// <summary>
            /// Reversal transaction date.
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 11)]
            public byte[] DataStornoR;

            /// <summary>
            /// Reversal authorization code for reversal. Optional.
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] AuthorizationCode;

            /// <summary>
            /// Type of DLL and communication mode (fixed at 05)
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DllType;

            /// <summary>
            /// Additional ISO data of the response. Automatically produced. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DatiAggiuntiviIsoRisposta;

            /// <summary>
            /// Additional data of the response. Automatically produced. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] DatiAggiuntiviTagRisposta;

            /// <summary>
            /// Additional number of tags included in the response. Automatically produced. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] DatiAggiuntiviNumeroTag;

            /// <summary>
            ///Additional data response tags 1, 2, 3, 4. Automatically produced. [OUT]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 101)]
            public byte[] DatiAggiuntiviTag1;

            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 101)]
            public byte[] DatiAggiuntiviTag2;

            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 101)]
            public byte[] DatiAggiuntiviTag3;

            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 101)]
            public byte[] DatiAggiuntiviTag4;

            /// <summary>
            /// Extended transaction type. Refer to the documentation paid. [OPTIONAL]
            /// </summary>
            [JsonConverter(typeof(ByteArrayConvertor))]
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ExtendedPaymentType;

            /// <summary>
            /// Follows the same allocation rule as TPOSData.Initialization, with sizes mirroring
            /// SizeConst. Amount therefore has room for 9 bytes, and an amount whose text is longer
            /// than 9 characters cannot be encoded into it.
            /// </summary>
            public void Initialization()
            {
                this.Amount = new byte[9];
                this.ECRId = new byte[9];
                this.PaymentType = new byte[2];
                this.TerminalId = new byte[9];
                this.Contract = new byte[129];
                this.PreauthorizationCode = new byte[10];
                this.STAN = new byte[7];
                this.Ticket2Ecr = new byte[2];
                this.DatiAgg = new byte[2];
                this.TypeReprint = new byte[2];
                this.TipoStornoR = new byte[2];
                this.PANABI = new byte[6];
                this.IdAcquirer = new byte[12];
                this.DataStornoR = new byte[11];
                this.AuthorizationCode = new byte[7];
                this.DllType = new byte[2];
                this.DatiAggiuntiviIsoRisposta = new byte[3];
                this.DatiAggiuntiviTagRisposta = new byte[9];
                this.DatiAggiuntiviNumeroTag = new byte[5];
                this.DatiAggiuntiviTag1 = new byte[101];
                this.DatiAggiuntiviTag2 = new byte[101];
                this.DatiAggiuntiviTag3 = new byte[101];
                this.DatiAggiuntiviTag4 = new byte[101];
                this.ExtendedPaymentType = new byte[2];
            }

        }

        /// <summary>
        /// Serial settings passed to InitRS232. Every setting except the port is a one-byte array,
        /// which the wrapper class fills by index 0 with a numeric code rather than text. The port
        /// is text written with EncodeStringValueInField, so a name of at most 5 bytes keeps a
        /// terminating zero after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TCOMParameters
        {
            /// <summary>
            /// Port number. String ended by \0 character.
            /// </summary>
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] COMPort;

            /// <summary>
            /// Speed Communication.
            /// </summary>
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] BaudRate;

            /// <summary>
            /// Optional.
            /// </summary>
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] DataBits;

            /// <summary>
            /// Optional
            /// </summary>
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] Parity;

            /// <summary>
            /// Optional.
            /// </summary>
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] StopBits;


            /// <summary>
            /// Must run before the one-byte fields are indexed, because until then they are null
            /// and assigning to element 0 throws NullReferenceException.
            /// </summary>
            public void Initialization()
            {
                this.COMPort = new byte[6];
                this.BaudRate = new byte[1];
                this.DataBits = new byte[1];
                this.Parity = new byte[1];
                this.StopBits = new byte[1];
            }


        }

        /// <summary>
        /// Network settings passed to InitEth, laid out as a 16-byte address followed by a 6-byte
        /// port. A dotted IPv4 address has at most 15 characters, so once encoded it still leaves
        /// the final byte zero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TETHParameters
        {
            /// <summary>
            /// IP adress
            /// </summary>
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] IPAddress;

            /// <summary>
            /// Port number.
            /// </summary>
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Port;

            /// <summary>
            /// Allocates both arrays zero-filled at their marshalled sizes.
            /// </summary>
            public void Initialization()
            {
                this.IPAddress = new byte[16];
                this.Port = new byte[6];
            }

        }

        /// <summary>
        /// Holds the result codes and copies of both structures for one operation, and translates
        /// the codes to text. Reading a struct property returns a copy, but that copy shares its
        /// arrays, so writing an element through it changes the stored data. Calling Initialization
        /// on the copy changes only a temporary.
        /// </summary>
        public class ZalreviaPosIngenicoResponse
        {
            /// <summary>
            /// The value -1 marks a status that has not been set, and StatusResultDescription
            /// returns null for it.
            /// </summary>
            public int StatusResult = -1;
            /// <summary>
            /// OK POS INITIALIZED
            /// POS CONFIGURED NO DLL
            /// POS OPERATING AFTER DLL
            /// POS NOT ALIGNED
            /// POS KEYS TO BE RELOADED
            /// POS DLL REQUIRED BY HOST
            /// POS TMS REQUIRED BY HOST
            /// POS REQUIRED TRANSACTION LOG UPLOAD
            /// POS NOT INITIALIZED
            /// </summary>
            public string StatusResultDescription
            {
                get
                {
                    // Maps each known status constant to fixed text; for example, 3 gives "POS NOT
                    // ALIGNED", while 8, which has no constant, gives the default text ending in
                    // NR. 8.
                    switch (this.StatusResult)
                    {
                        case -1: return null;
                        case IAE_POS_INITIALIZED: return "OK POS INITIALIZED";
                        case IAE_POS_CONFIGURED_NO_DLL: return "POS CONFIGURED NO DLL";
                        case IAE_POS_OPERATING_AFTER_DLL: return "POS OPERATING AFTER DLL";
                        case IAE_POS_NOT_ALIGNED: return "POS NOT ALIGNED";
                        case IAE_POS_KEYS_TO_BE_RELOADED: return "POS KEYS TO BE RELOADED";
                        case IAE_POS_DLL_REQUIRED_BY_HOST: return "POS DLL REQUIRED BY HOST";
                        case IAE_POS_TMS_REQUIRED_BY_HOST: return "POS TMS REQUIRED BY HOST";
                        case IAE_POS_REQUIRED_TRANSACTION_LOG_UPLOAD: return "POS REQUIRED TRANSACTION LOG UPLOAD";
                        case IAE_POS_NOT_INITIALIZED: return "POS NOT INITIALIZED";
                        // The unknown code is appended in decimal, so 12 produces "POS ERRORE
                        // SCONOSCIUTO NR. 12".
                        default: return "POS ERRORE SCONOSCIUTO NR. " + this.StatusResult.ToString();
                    }
                }
            }

            /// <summary>
            /// Follows the same convention as StatusResult, where -1 means no result and yields a
            /// null description.
            /// </summary>
            public int PaymentResult = -1;
            /// <summary>
            /// OK
            /// COM ERROR
            /// PROTOCOL ERROR
            /// TIMEOUT
            /// NOT SUPPORTED
            /// TIMEOUT ACK
            /// NAK
            /// TICKET ERROR
            /// EXTRATAGS ERROR
            /// IAE ABORT
            /// </summary>
            public string PaymentResultDescription
            {
                get
                {
                    // IAE_NAK, value 6, yields "NAK". Values of 10 and above, or below -1, reach
                    // the default branch, so 12 gives "ERRORE SCONOSCIUTO NR. 12".
                    switch (this.PaymentResult)
                    {
                        case -1: return null;
                        case IAE_OK: return "OK";
                        case IAE_COM_ERROR: return "COM ERROR";
                        case IAE_PROTOCOL_ERROR: return "PROTOCOL ERROR";
                        case IAE_TIMEOUT: return "TIMEOUT";
                        case IAE_NOT_SUPPORTED: return "NOT SUPPORTED";
                        case IAE_TIMEOUT_ACK: return "TIMEOUT ACK";
                        case IAE_NAK: return "NAK";
                        case IAE_TICKET_ERROR: return "TICKET ERROR";
                        case IAE_EXTRATAGS_ERROR: return "EXTRATAGS ERROR";
                        case IAE_ABORT: return "IAE ABORT";
                        default: return "ERRORE SCONOSCIUTO NR. " + this.PaymentResult.ToString();
                    }
                }
            }

            /// <summary>
            /// These are stored by value, so setting either property copies the struct, but the
            /// byte arrays inside are shared with the source struct rather than duplicated.
            /// </summary>
            public TPOSData TposData { get; set; }
            public TECRData EcrData { get; set; }
        }
    }
}
