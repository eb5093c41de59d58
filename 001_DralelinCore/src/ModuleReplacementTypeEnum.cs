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
        ExpanderModuleWithHardwareEntitiesOnly = 4,
        /// <summary>
        /// Names that Module.cs uses for the kinds above, matched by what its properties say of them.
        /// </summary>
        WithConfiguration = ModuleWithGlobalAndHardwareEntities,
        WithConfigurationOnlyAndNoConflicts = GatewayModuleWithGlobalAndHardwareEntities,
        TableOnly = ModuleWithHardwareEntitiesOnly,
        AcExpanderTableOnly = ExpanderModuleWithHardwareEntitiesOnly
    }   
}
