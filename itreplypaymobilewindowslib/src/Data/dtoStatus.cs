namespace it.reply.pay.mobile.windows.lib.Data
{
    /// <summary>
    /// The outcome of a back-end call: the HTTP-like status code and, for a refusal, the error code (Common.ReturnCode).
    /// Every answer of the back-end carries these.
    /// </summary>
    public class dtoStatus
    {
        public dtoStatus()
        {
        }

        public dtoStatus(dtoStatus other)
        {
            if (other == null)
                return;
            statusCode = other.statusCode;
            errorCode = other.errorCode;
            errorDescription = other.errorDescription;
        }

        public string statusCode { get; set; }
        public string errorCode { get; set; }
        public string errorDescription { get; set; }

        public bool IsError()
        {
            return !string.IsNullOrEmpty(errorCode);
        }

        public bool IsOk()
        {
            return !IsError();
        }
    }

    /// <summary>Binary content (logo, image, PDF receipt, signature).</summary>
    public class dtoReturnData : dtoStatus
    {
        public dtoReturnData()
        {
        }

        public dtoReturnData(dtoReturnData other) : base(other)
        {
            if (other != null)
                RawData = other.RawData;
        }

        public byte[] RawData { get; set; }
    }
}
