using System;
using System.ServiceModel;

namespace Dralelin.Core
{
    // ============================================================================
    #region IBusinessLayerHWCommand<C>

    public interface IBusinessLayerHWCommand<C>
    {
        /// <summary>
        /// Paramètre le module pour certaines commandes.<br/>
        /// Paramètre la commande pour toutes les commandes.
        /// </summary>
        /// <param name="aCommand">La commande pour laquelle il faut exécuter le paramétrage</param>
        void ExecuteCommand(C aCommand);

        /// <summary>
        /// Détermine si la commande passée en paramètre est exécutable en fonction de l'état de base de données.<br/>
        /// Cette méthode est utilisée pour griser les options dans l'interface de contrôle.
        /// </summary>
        /// <param name="aCommand">La commande</param>
        /// <returns>True si la commande peut être exécutée, False si elle est désactivée</returns>
        bool CanExecuteCommand(C aCommand);
    }

    #endregion

    // ============================================================================
    #region IBusinessLayerHWCommand<C, E>

    public interface IBusinessLayerHWCommand<C, E> where E : BaseEntity
    {
        /// <summary>
        /// Paramètre le module pour certaines commandes.<br/>
        /// Paramètre la commande pour toutes les commandes et envoie l'ordre à l'appareil distant
        /// en utilisant l'entité <b>aEntity</b> pour déterminer son adresse si l'appareil était configuré dans
        /// la base de données de Larmes.
        /// </summary>
        /// <param name="aCommand">La commande pour laquelle il faut exécuter le paramétrage</param>
        /// <param name="aEntity">L'entité pour laquelle il faut exécuter le paramétrage</param>
        void ExecuteCommand(C aCommand, E aEntity);

        /// <summary>
        /// Détermine si la commande passée en paramètre est exécutable en fonction de l'état de base de données.<br/>
        /// Cette méthode est utilisée pour griser les options dans l'interface de contrôle.
        /// </summary>
        /// <param name="aCommand">La commande</param>
        /// <param name="aEntity">Les informations sur l'entité sélectionnée dans l'interface de contrôle</param>
        /// <returns>True si la commande peut être exécutée, False si elle est désactivée</returns>
        bool CanExecuteCommand(C aCommand, E aEntity);
    }

    #endregion

    // ============================================================================
    #region Sérialiseur de Carte

    public interface ICardSerializer : IHWMappedEntitySerializer<Card>
    {
        /// <summary>
        /// The module id picks which module's view of the card is encoded, since the same card can
        /// be mapped on several modules.
        /// </summary>
        byte[] SerializeConfig(Card aEntity, Guid aModuleId);
        /// <summary>
        /// Reads aDataSize bytes at aPointer into aEntity and reports the resulting entity state;
        /// the pointer must stay valid for that whole span.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, uint aDataSize, Card aEntity, Guid aModuleId);
        /// <summary>
        /// Fills only the status entity, so config and status can be decoded separately as each
        /// kind of data arrives.
        /// </summary>
        void UnserializeStatus(IntPtr aPointer, uint aDataSize, CardStatus aEntity);
        /// <summary>
        /// Produces the raw bytes of a card command ready to send to the device.
        /// </summary>
        byte[] SerializeCommand(CardCommand aCommand);
    }

    /// <summary>
    /// The attribute lets this interface be exposed as a WCF service contract.
    /// </summary>
    [ServiceContract]
    public interface ICardCommander : IServiceInterface
    {
        /// <summary>
        /// A null expiration date is allowed by the nullable type, so callers may set a counter
        /// without a date.
        /// </summary>
        [OperationContract]
        void SetCounterValue(Card aCard, uint aCounterValue, DateTime? aExpirationDate);
    }

    /// <summary>
    /// Values are implicit and sequential from zero, so inserting or reordering members changes the
    /// codes matched against device events.
    /// </summary>
    public enum HWEventUserLoginEnum
    {
        USER_LOGIN_EVENT_WEB_ACCESS = 0,
        USER_LOGIN_EVENT_WEB_LOCKED,
        USER_LOGIN_EVENT_PC_ACCESS_USER,
        USER_LOGIN_EVENT_PC_ACCESS_SERVER,
        USER_LOGIN_EVENT_SDK_ACCESS,
        /// <summary>
        /// The counter members follow the access members, so their codes depend on the count of
        /// members above them.
        /// </summary>
        USER_LOGIN_EVENT_CNT_ZERO,
        USER_LOGIN_EVENT_CNT_SET,
        USER_LOGIN_EVENT_CNT_DEC,
    }

    #endregion

    // ============================================================================
    #region Sérialiseur de Batterie

    [ServiceContract]
    public interface IBatterySerializer : IBaseEntitySerializer<Battery>
    {
        /// <summary>
        /// Unlike the card serializer, battery decoding takes no module id.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, uint aDataSize, Battery aEntity);
        void UnserializeStatus(IntPtr aPointer, uint aDataSize, BatteryStatus aEntity);
        /// <summary>
        /// Trouble and private data each have their own decoder, so each kind of data can be read
        /// by itself.
        /// </summary>
        void UnserializeTrouble(IntPtr aPointer, uint aDataSize, BatteryTrouble aEntity);
        void UnserializePrivate(IntPtr aPointer, uint aDataSize, BatteryPrivate aEntity);
    }

    #endregion

    // ============================================================================
    #region Sérialiseur de Camera

    public interface ICameraSerializer : IBaseEntitySerializer<Camera>
    {
        /// <summary>
        /// Basic and extended camera config are decoded separately, each reporting its own entity
        /// state.
        /// </summary>
        HWEntityStateEnum UnserializeConfig(IntPtr aPointer, uint aDataSize, Camera aEntity);

        HWEntityStateEnum UnserializeExtendedConfig(IntPtr aPointer, uint aDataSize, Camera aEntity);
        /// <summary>
        /// Only the extended config has a dedicated serializer here; the basic config goes through
        /// SerializeEntity.
        /// </summary>
        byte[] SerializeExtendedConfig(Camera aEntity);
    }
    #endregion
}
