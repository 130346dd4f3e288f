namespace ATMPaylinkGateway.Enum
{
    /// <summary>
    /// The "action" of a client's request: the public method of the service that it calls.
    /// </summary>
    public enum RequestAction
    {
        startAll,
        checkStatus,
        payment,
        refund,
        lastResult,
        stopAll
    }
}
