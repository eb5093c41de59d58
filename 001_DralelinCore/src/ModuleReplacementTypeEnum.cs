namespace Dralelin.Core
{
    /// <summary>
    /// Zero means the replacement type is not known.
    /// </summary>
    public enum ModuleReplacementTypeEnum
    {
        Unknown = 0,
        ModuleWithHardwareEntitiesOnly = 1,
        ModuleWithGlobalAndHardwareEntities = 2,
        GatewayModuleWithGlobalAndHardwareEntities = 3,
        ExpanderModuleWithHardwareEntitiesOnly = 4
    }   
}
