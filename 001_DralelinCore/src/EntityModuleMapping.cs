/*
 * Contracts that link an entity, by nullable id with a dirty flag, to a module; one also gives a
 * hardware type.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
   public interface IEntityModuleMapping : IHWBoundEntity, IModuleId
   {
      Guid? EntityId { get; set; }
      bool EntityId_IsDirty { get; }
   }

   public interface IEntityModuleMappingFor : IEntityModuleMapping, IHWBoundEntity, IModuleId
   {
      UInt16 HWEntityTypeMappingFor { get; }
   }
}
