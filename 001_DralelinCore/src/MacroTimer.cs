/*
 * A concrete, instantiable macro timer; all fields, defaults and dirty tracking come from
 * BaseMacroTimer, whose constructor runs before this empty one.
 */
namespace Dralelin.Core
{
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(MacroTimer))]
    public class MacroTimer : BaseMacroTimer,
        IHWBoundEntity,
        IModuleId,
        IStandardEntity,
        ILabeledEntity
    {
		#region Constructor

		public MacroTimer()
		{
		}

		#endregion // Constructor

    }

}
