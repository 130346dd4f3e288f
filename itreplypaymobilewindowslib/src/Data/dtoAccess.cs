/*
 * Request and response shapes for login, terminal settings, merchant scenarios, merchant details,
 * password change, promotional messages, support requests, terminal configuration and firmware
 * checks, read and written with XmlSerializer. Each response derives from dtoStatus, so it also
 * carries the status and error fields. Each array marked with XmlElement is written as repeated
 * elements of that name, with no wrapping element.
 */
using System.Xml.Serialization;
using it.reply.pay.mobile.windows.lib.Enums;

namespace it.reply.pay.mobile.windows.lib.Data
{
    /// <summary>
    /// Login credentials, as plain strings.
    /// </summary>
    public class dtoMposInitRequest
    {
        public string username { get; set; }
        public string password { get; set; }
    }

    /// <summary>The answer to a login: the credentials of the session (userid, password) and what the user may use.</summary>
    public class dtoMposInitResponse : dtoStatus
    {
        public string userid { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string status { get; set; }
        public string device_registration_status { get; set; }
        public string ispartitoiva { get; set; }
        public string applicationMode { get; set; }
        [XmlElement("merchantScenEnableList")]
        public dtoMerchantScenResponse[] merchantScenEnableList { get; set; }
        /// <summary>
        /// MobilePosClient.CheckEnabled matches the connected terminal against these entries; a
        /// null array means no terminal is enabled.
        /// </summary>
        [XmlElement("enabledTerminal")]
        public dtoEnabledTerminal[] enabledTerminal { get; set; }
    }

    /// <summary>A terminal the back-end lets the user work with.</summary>
    public class dtoEnabledTerminal
    {
        /// <summary>
        /// May be empty: CheckEnabled then matches this entry to any terminal reporting
        /// UNAUTHORIZED or TO_CONFIGURE.
        /// </summary>
        public string posId { get; set; }
        public string terminalId { get; set; }
        public string autenticazionepax { get; set; }
    }

    /// <summary>
    /// Carries no data and serializes to an empty element.
    /// </summary>
    public class dtoMposLogoutRequest
    {
    }

    public class dtoMerchantScenResponse
    {
        public codeScenarioType code { get; set; }
        public string typename { get; set; }
    }

    public class dtoMerchantScenEnabledListResponse : dtoStatus
    {
        [XmlElement("merchantScenEnableList")]
        public dtoMerchantScenResponse[] merchantScenEnableList { get; set; }
    }

    /// <summary>
    /// keyIndex is an int, so it reads as 0 when its element is absent.
    /// </summary>
    public class dtoPosSettingsResponse : dtoStatus
    {
        public string paxClientKey { get; set; }
        [XmlElement("paxKeys")]
        public string[] paxKeys { get; set; }
        public int keyIndex { get; set; }
        public string terminalSettings { get; set; }
        /// <summary>
        /// Two separate scenario lists, read from differently named elements.
        /// </summary>
        [XmlElement("merchantScenEnableList")]
        public dtoMerchantScenResponse[] merchantScenEnableList { get; set; }
        [XmlElement("merchant_scenarios")]
        public dtoMerchantScenResponse[] merchant_scenarios { get; set; }
    }

    public class dtoDetailMerchantResponse : dtoStatus
    {
        public string username { get; set; }
        public string businessName { get; set; }
        public string email { get; set; }
    }

    public class dtoChangePasswordRequest
    {
        public string oldPassword { get; set; }
        public string newPassword { get; set; }
        public string confirmNewPassword { get; set; }
    }

    public class dtoMsgPromoRequest
    {
        public string passportMessage { get; set; }
        public string posId { get; set; }
    }

    public class dtoMsgPromoResponse : dtoStatus
    {
        public string passportMessage { get; set; }
        public string posId { get; set; }
    }

    public class dtoSupportPageRequest
    {
        public string id_category { get; set; }
        public string customer_email { get; set; }
        public string customer_sms { get; set; }
        public string customer_user { get; set; }
        public string subject { get; set; }
        public string comments { get; set; }
        public string appVer { get; set; }
    }

    public class dtoQuestionsListResponse : dtoStatus
    {
        [XmlElement("question")]
        public string[] question { get; set; }
    }

    /// <summary>
    /// Describes the terminal that asks for configuration.
    /// </summary>
    public class dtoPosConfigurationRequest
    {
        public deviceInfoType infoDev { get; set; }
    }

    public class deviceInfoType
    {
        public string firmwareVersion { get; set; }
        public string productName { get; set; }
        public string cb2Name { get; set; }
    }

    /// <summary>The bank host a terminal is configured for, and the configuration's transaction.</summary>
    public class dtoPosConfigurationResponse : dtoStatus
    {
        public string transactionId { get; set; }
        public string termid { get; set; }
        public string gtId { get; set; }
        public string ipServer { get; set; }
        public string tcpPort { get; set; }
        /// <summary>
        /// Enum fields must hold an enum member name in the XML; XmlSerializer fails on any other
        /// value.
        /// </summary>
        public hostTransportProtocol transportProtocol { get; set; }
        public connectionType connection { get; set; }
    }

    public class dtoMposFirmwareRequest
    {
        public string firmwareVersion { get; set; }
        public string productName { get; set; }
        public string posId { get; set; }
        public string termId { get; set; }
        public string cb2Name { get; set; }
    }

    public class dtoMposFirmwareResponse : dtoStatus
    {
        public string firmwareVersion { get; set; }
    }
}
