/*
 * Byte codes for the PCI1712 wrapper: the counter number, a counting mode, a hysteresis option,
 * and one 32-bit versus two 16-bit counter configuration.
 */
namespace PCI1712_NET
{
    public enum Counter : byte
    {
        Counter0 = 0,
        Counter1 = 1
    }

    public enum CounterMode : byte
    {
        ModeDirect = 0x80,
        ModeSimple = 0x0F,
        ModeDouble = 0x03,
        ModeQuadruple = 0x00
    }

    public enum CounterOption : byte
    {
        HysteresisOff = 0x00,
        HysteresisOn = 0x60
    }

    public enum Configuration : byte
    {
        _1x32bit = 0x00,
        _2x16bit = 0x10
    }
}
