/*
 * Declares service contracts for commanding hardware entities and contracts for serializing them,
 * covering bells, custom defaults, the finder, and SolriRex hubs and door handles. The serializers
 * build on IBaseEntitySerializer, so each one also carries whole-entity SerializeEntity and
 * UnserializeEntity. Their extra methods decode native blocks, given as a pointer plus a byte
 * size, into the entity or into a companion status, trouble or private object. Commands go the
 * other way, into byte arrays.
 */
using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    // ============================================================================
    #region Sérialiseur de Bibliothèque de Sonnerie

    [ServiceContract]
    public interface IBellCommander : IServiceInterface
    {
        [OperationContractAttribute]
        void Activate(Bell aBell);

        [OperationContractAttribute]
        void Reset(Bell aBell);
    }

    [ServiceContract]
    public interface IBellSerializer : IBaseEntitySerializer<Bell>
    {
        /// <summary>
        /// The returned HWEntityStateEnum reports the state of the decoded entity, not just
        /// success.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, uint aDataSize, Bell aEntity);

        /// <summary>
        /// Serializes a BellCommand rather than the Bell, so commands have their own byte layout.
        /// </summary>
        byte[] SerializeCommand(BellCommand aCommand);

        /// <summary>
        /// Status, trouble and private data each fill a separate companion object, leaving the
        /// Bell's config untouched.
        /// </summary>
        void UnserializeStatus(IntPtr aPointer, uint aDataSize, BellStatus aEntity);
        void UnserializeTrouble(IntPtr aPointer, uint aDataSize, BellTrouble aEntity);
        void UnserializePrivate(IntPtr aPointer, uint aDataSize, BellPrivate aEntity);
    }
    #endregion

    // ============================================================================
    #region Sérialiseur de Custom Default

    [ServiceContract]
    public interface ICustomDefaultCommander : IServiceInterface
    {
        [OperationContractAttribute]
        void Apply(Module aModule, Int32 aApplyToHWId);

        [OperationContractAttribute]
        void Backup(Module aModule, Int32 aMaxHWIdToBackup);
    }

    #endregion

    // ============================================================================
    #region DralelinFinder

    [ServiceContract]
    public interface IDralelinFinderCommander : IServiceInterface
    {
        /// <summary>
        /// The timeout is a byte, so it is limited to 0 through 255.
        /// </summary>
        [OperationContractAttribute]
        void QueryDevice(DralelinFinder aDralelinFinder, byte aQueryTimeout);
    }

    public interface IDralelinFinderSerializer : IBaseEntitySerializer<DralelinFinder>
    {
        /// <summary>
        /// The finder serializer adds only command encoding and has no config or status decoding.
        /// </summary>
        byte[] SerializeCommand(DralelinFinderCommand aCommand);
    }

    #endregion

    // ============================================================================
    #region SolriRex

    [ServiceContract]
    public interface ISolriRexHubSerializer : IBaseEntitySerializer<SolriRexHub>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, uint aDataSize, SolriRexHub aEntity);
        /// <summary>
        /// A hub decodes config and status only, while a door handle below also decodes trouble.
        /// </summary>
        void UnserializeStatus(IntPtr aPointer, uint aDataSize, SolriRexHubStatus aEntity);
    }

    [ServiceContract]
    public interface ISolriRexDoorHandleSerializer : IBaseEntitySerializer<SolriRexDoorHandle>
    {
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, uint aDataSize, SolriRexDoorHandle aEntity);
        void UnserializeStatus(IntPtr aPointer, uint aDataSize, SolriRexDoorHandleStatus aEntity);
        void UnserializeTrouble(IntPtr aPointer, uint aDataSize, SolriRexDoorHandleTrouble aEntity);
    }
    #endregion
}
