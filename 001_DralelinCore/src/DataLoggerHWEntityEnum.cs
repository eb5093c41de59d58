namespace Dralelin.Core
{
    /// <summary>
    /// Hardware entity types of the data logger. No value appears in the code: Gateway is chosen.
    /// </summary>
    public enum DataLoggerHWEntityEnum : ushort
    {
        Gateway = 1
    }

    /// <summary>
    /// Custom default types. A custom default carries its entity type (CardCustomDefault uses 12,
    /// the card's), so CDT_Hardware is EntityTypeEnum.Hardware.
    /// </summary>
    public static class DefaultTypes
    {
        public const ushort CDT_Hardware = (ushort)EntityTypeEnum.Hardware;
    }
}
