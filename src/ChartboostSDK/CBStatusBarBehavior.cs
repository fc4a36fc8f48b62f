/*
 * Three status-bar handling choices, numbered zero to two: ignore, respect buttons, respect.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore       = 0,
        RespectButtons = 1,
        Respect      = 2,
    }
}
