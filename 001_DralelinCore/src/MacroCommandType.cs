namespace Dralelin.Core
{
    /// <summary>
    /// The three macro commands sent as command number 0 (Macro.getCommandNumber). Values chosen:
    /// SingleCommand is 0 so that getCommandTypeFrom(0, zeros) gives back the type it stands for;
    /// the other two sit at the top of the byte range, away from real command numbers.
    /// </summary>
    public enum MacroCommandType : byte
    {
        SingleCommand = 0,
        BypassCommand = 254,
        PresetOrGroupCommand = 255
    }
}
