/*
 * Lists the codes the connection layer uses for card kinds, update and transaction outcomes,
 * connection errors, device and host transport choices, operation kinds and POS states. No member
 * sets an explicit value, so each takes its position counted from zero. Inserting or reordering
 * members changes the numbers behind existing ones. The first member of each enum is what an
 * unassigned field of that type holds.
 */
namespace MPos.ConnectionLayer
{
    public enum CardTypeCode
    {
        CARD_TYPE_PAGOBANCOMAT,
        CARD_TYPE_CREDIT
    }
    //----------------------------------------------------------!
    public enum CheckSoftwareUpdateResultCode
    {
        CHECK_SOFTWARE_UPDATE_RESULT_FAILED,
        CHECK_SOFTWARE_UPDATE_RESULT_NO_UPDATE_AVAILABLE,
        CHECK_SOFTWARE_UPDATE_RESULT_NEW_UPDATE_AVAILABLE
    }
    //----------------------------------------------------------!
    public enum ConnectionErrorCode
    {
        CONNECTION_ERROR_INTERFACE_NOT_ENABLED,
        CONNECTION_ERROR_DEVICE_NOT_PAIRED,
        CONNECTION_ERROR_SERVICE_NOT_FOUND,
        /// <summary>
        /// UsbSerial starts with this member as its no-error value and switches to
        /// CONNECTION_ERROR_INTERFACE_NOT_ENABLED when a socket connect throws.
        /// </summary>
        CONNECTION_ERROR_SERVICE_NONE

    }
    //----------------------------------------------------------!
    public enum DeviceType
    {
        /// <summary>
        /// DEVICE_TYPE_STUB is 0 and DEVICE_TYPE_PAX_D200 is 1; the trailing comma after it adds no
        /// member.
        /// </summary>
        DEVICE_TYPE_STUB,
        DEVICE_TYPE_PAX_D200,
    }
    //----------------------------------------------------------!
    public enum HostConnectionType
    {
        HOST_CONNECTION_TYPE_TCP,
        HOST_CONNECTION_TYPE_SSL
    }
    //----------------------------------------------------------!
    public enum HostTransportProtocol
    {
        HOST_TRANSPORT_PROTOCOL_BT,
        HOST_TRANSPORT_PROTOCOL_IP_HEADER,
        HOST_TRANSPORT_PROTOCOL_NONE
    }
    //----------------------------------------------------------!
    public enum OperationType
    {
        OPERATION_TYPE_DLL,
        OPERATION_TYPE_PAYMENT,
        OPERATION_TYPE_CLOSESESSION,
        OPERATION_TYPE_REVERSAL,
        OPERATION_TYPE_TOTALS,
        OPERATION_TYPE_LOG_UPLOAD,
        OPERATION_TYPE_NOTIFICATION_ERROR,
        OPERATION_TYPE_OFFLINE_OPERATIONS,
        OPERATION_TYPE_CHIP_DATA,
        /// <summary>
        /// OPERATION_TYPE_NONE is not last: it has value 9, and OPERATION_TYPE_REVERSAL_INFO after
        /// it has 10.
        /// </summary>
        OPERATION_TYPE_NONE,
        OPERATION_TYPE_REVERSAL_INFO
    }
    //----------------------------------------------------------!
    public enum PosSoftwareUpdateResultCode
    {
        POS_SOFTWARE_UPDATE_RESULT_PERFORMED,
        POS_SOFTWARE_UPDATE_RESULT_FAILED
    }
    //----------------------------------------------------------!
    public enum PosStatusCode
    {
        POS_STATUS_OPERATIVE,
        POS_STATUS_DISCONNECTED,
        POS_STATUS_TO_CONFIGURE,
        POS_STATUS_TO_RECOVER,
        POS_STATUS_TAMPERED,
        POS_STATUS_OPERATION_IN_PROGRESS,
        POS_STATUS_UNAUTHORIZED
    }
    //----------------------------------------------------------!
    public enum TechnologyTypeCode
    {
        TECHNOLOGY_TYPE_MAGNETIC_STRIPE,
        TECHNOLOGY_TYPE_CONTACT_CHIP,
        TECHNOLOGY_TYPE_CONTACTLESS_CHIP,
        TECHNOLOGY_TYPE_NONE
    }
    //----------------------------------------------------------!
    public enum TransactionResultCode
    {
        /// <summary>
        /// Value 0, so a TransactionResultCode that was never assigned reads as a performed
        /// transaction rather than RESULT_TRANSACTION_NONE.
        /// </summary>
        RESULT_TRANSACTION_PERFORMED,
        RESULT_TRANSACTION_DENIED,
        RESULT_POS_COMMUNICATION_ERROR,
        RESULT_BANK_HOST_COMMUNICATION_ERROR,
        RESULT_ABORTED_BY_USER,
        RESULT_INACTIVITY_TIMEOUT,
        RESULT_POS_ERROR,
        RESULT_POS_BUSY,
        RESULT_TRANSACTION_NONE
    }
}
