// Stand-in for the Windows Runtime namespace Windows.ApplicationModel.Background: the result of
// asking to start a device background task.
namespace Windows.ApplicationModel.Background
{
    public enum DeviceTriggerResult { Allowed, DeniedByUser, DeniedBySystem, LowBattery }
}
