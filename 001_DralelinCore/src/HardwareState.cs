namespace Dralelin.Core
{
    /// <summary>
    /// HWState values of a hardware slot. Values chosen after HWEntityStateEnum (Deleted 0,
    /// Used 1, Unused 255): a free slot, a slot in use whose record must be written, and a slot
    /// that is not configured.
    /// </summary>
    public static class HardwareState
    {
        public const byte NoEntity = 0;
        public const byte EntityIsDirty = 1;
        public const byte NotConfigured = 255;
    }

    /// <summary>
    /// SyncState values. Deleted is 0, as HWEntityStateEnum.Deleted (chosen).
    /// </summary>
    public static class SyncStateEnum
    {
        public const byte Deleted = 0;
    }
}
