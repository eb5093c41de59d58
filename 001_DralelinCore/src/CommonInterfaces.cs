using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dralelin.AccountBusinessModel;

namespace Dralelin.Core
{
    // ============================================================================
    #region IBaseSerializer

    public interface IBaseSerializer : IServiceInterface
    {
    }

    #endregion

    // ============================================================================
    #region IBaseEntitySerializer<ET>

    public interface IBaseEntitySerializer<ET> : IBaseSerializer where ET : BaseEntity, new()
    {
        /// <summary>
        /// Encodes the whole entity; derived serializers add narrower encoders for config, status
        /// and commands.
        /// </summary>
        byte[] SerializeEntity(ET aEntity);
        /// <summary>
        /// Decodes aDataSize bytes at aPointer straight into the given instance, which the caller
        /// supplies.
        /// </summary>
        void UnserializeEntity(IntPtr aPointer, uint aDataSize, ET aEntity);
    }

    #endregion

    // ============================================================================
    #region IAccountCreator

    [ServiceContract]
    public interface IAccountCreator : IServiceInterface
    {
        /// <summary>
        /// The account is identified only by its name string.
        /// </summary>
        [OperationContractAttribute]
        void Create(String AccountName);

        /// <summary>
        /// Deletion is by name as well, so the name must match what Create was given.
        /// </summary>
        [OperationContractAttribute]
        void Delete(String AccountName);
    }

    #endregion

    // ============================================================================
    #region IAccountManager

    public interface IAccountManager : IServiceInterface
    {
        /// <summary>
        /// AccountChanging uses a plain EventHandler and AccountChanged a custom handler, so only
        /// the latter carries account data.
        /// </summary>
        event EventHandler AccountChanging;
        event AccountEventHandler AccountChanged;
    }

    #endregion

    // ============================================================================
    #region IBusinessLayerAppOptions

    public interface IAppOptionsManager : IServiceInterface
    {
        // ============================================================================
        // Raison d'existence
        bool ValidateUserOnConnection { get; }

        // Actions
        bool ServicesShouldListen { get; }

        // Liste des options possible
        bool SupportsMultiAccount { get; }
        /// <summary>
        /// These read-only flags describe what the running build supports; they have no setters.
        /// </summary>
        bool SupportsMultipleControllers { get; }
    }

    /// <summary>
    /// Both methods look up settings by key and return strings, leaving parsing to the caller.
    /// </summary>
    public interface IAppConfigInquirer : IServiceInterface
    {
        /// <summary>
        /// Retourne le Appsettings en string
        /// </summary>
        string GetString(String aKey);

        /// <summary>
        /// Retourne les ports dans le Appsettings
        /// </summary>
        string GetPort(String aKey);
    }

    #endregion

    // ============================================================================
    #region IAuthenticationManager

    public interface IAuthenticationManager : IServiceInterface
    {
        /// <summary>
        /// State and IsDatabasePresent are the only writable login members besides the two mode
        /// flags below.
        /// </summary>
        AuthenticationStates State { get; set; }
        /// <summary>
        /// Settable, so callers can record whether the database was found.
        /// </summary>
        bool IsDatabasePresent { get; set; }

        /// <summary>
        /// Information de l'auteur courant
        /// </summary>
        AuthorInfo CurrentAuthor { get; }

        /// <summary>
        /// Mot de passe par défaut du créateur de compte
        /// </summary>
        string DefaultAccountPassword { get; }

        /// <summary>
        /// Nom d'utilisateur par défaut
        /// </summary>
        string DefaultUserName { get; }

        /// <summary>
        /// Mot de passe par défaut de l'utilisateur
        /// </summary>
        string DefaultUserPassword { get; }

        /// <summary>
        /// Obtient le nombre par défaut d'événements à synchroniser après le login
        /// </summary>
        NumberOfEventsToSyncEnum DefaultNumberOfEventsToSync { get; }

        /// <summary>
        /// Obtient le nombre d'événements à synchroniser après le login
        /// </summary>
        NumberOfEventsToSyncEnum NumberOfEventsToSync { get; }

        /// <summary>
        /// Nom de la connexion par défaut
        /// </summary>
        string DefaultConnectionName { get; }

        /// <summary>
        /// Clé du nom de connexion par défaut
        /// </summary>
        string DefaultConnectionKey { get; }

        /// <summary>
        /// Indique si l'utilisateur est connecté ou non
        /// </summary>
        bool IsUserLogged { get; }

        /// <summary>
        /// Information de la connexion utilisateur
        /// </summary>
        UserLogin CurrentUserLogin { get; }

        /// <summary>
        /// Information de l'usager courant
        /// </summary>
        User CurrentUser { get; }

        /// <summary>
        /// Indique si le programme est en mode de programmation hors-ligne des modules
        /// </summary>
        bool OfflineProgrammingMode { get; set; }

        /// <summary>
        /// Indique si le programme est en mode de requête auprès du module
        /// </summary>
        bool ModuleRequestMode { get; set; }
    }

    #endregion

    // ============================================================================
    #region IBitFieldSerializer

    public interface IBitFieldSerializer : IServiceInterface
    {
        /// <summary>
        /// aDataSize sets the output length, so the bit field holds at most eight times that many
        /// indexes.
        /// </summary>
        byte[] SerializeIndexes(List<uint> aIndexList, uint aDataSize);
        /// <summary>
        /// aMaxCount caps how many indexes are returned, whatever bits are set.
        /// </summary>
        List<uint> UnserializeIndexes(IntPtr aPointer, uint aDataSize, uint aMaxCount);
        /// <summary>
        /// Same decoding from a managed array instead of a raw pointer.
        /// </summary>
        List<uint> UnserializeIndexes(byte[] aData, uint aDataSize, uint aMaxCount);
    }

    #endregion

    // ============================================================================
    #region IDBEntityProviderConfiguration

    public interface IDBEntityProviderConfiguration
    {
        /// <summary>
        /// Entities and events use separate connection strings, so they may live in different
        /// databases.
        /// </summary>
        void SetConnectionString(string aEntityConnectionString, string aEventConnectionString);
    }

    #endregion

    // ============================================================================
    #region Event Enums

    public enum HWEventPrimaryPowerEnum
    {
        // Alimentation principale C10M/C20M
        AC_TROUBLE_NEW_EVENT = 0,
        /// <summary>
        /// Codes count up from zero, so order matters for matching device events.
        /// </summary>
        AC_TROUBLE_RESTORE_EVENT,
        AC_FAILIURE_NEW_EVENT,
        AC_FAILIURE_RESTORE_EVENT,
        AC_ADC_CALIBRATION_END_EVENT,
    }

    public enum HWEventRTCEnum
    {
        /// <summary>
        /// Enumerations below start at zero and count up, so each member's position is its device
        /// code.
        /// </summary>
        RTC_EVENT_REFRESH = 0,
        RTC_EVENT_CHANGE,
        RTC_EVENT_LOST,
        RTC_EVENT_MIDNIGHT,
        RTC_EVENT_DLS_STOP,
        RTC_EVENT_DLS_START,
    }

    public enum HWEventRelayEnum
    {
        // relais
        RELAY_EVENT_LATCH_OFF = 0,
        RELAY_EVENT_LATCH_ON,
        RELAY_EVENT_LATCH_FLASH,
    }

    public enum HWEventScheduleEnum
    {
        // événements de programmation
        SCHED_EVENT_STOP = 0,
        SCHED_EVENT_START,
    }

    public enum HWEventScheduleExceptionEnum
    {
        HOLIDAY_EVENT_STOP = 0,
        HOLIDAY_EVENT_START,
    }

    public enum HWEventScheduleExceptionReasonEnum
    {
        HOLIDAY_INCLUDED = 0,
        HOLIDAY_EXCLUDED,
    }

    public enum HWEventScheduleReasonEnum
    {
        SCHED_INVALID = 0,
        SCHED_VALID,
        SCHED_UNKNOWN,
        SCHED_TIME_INVALID,
        SCHED_OUTSIDE_PERIODE,
    }

    public enum HWEventSchlageAPMEnum
    {
        IR_APM_READER_TAMPER_TROUBLE_NEW_EVENT = 0,
        IR_APM_READER_TAMPER_TROUBLE_RESTORE_EVENT,
        IR_APM_BATT_LOW_TROUBLE_NEW_EVENT,
        IR_APM_BATT_LOW_TROUBLE_RESTORE_EVENT,
        IR_APM_BATT_CRITICAL_TROUBLE_NEW_EVENT,
        IR_APM_BATT_CRITICAL_TROUBLE_RESTORE_EVENT,
        IR_APM_LITHIUM_BATT_LOW_TROUBLE_NEW_EVENT,
        IR_APM_LITHIUM_BATT_LOW_TROUBLE_RESTORE_EVENT,
        IR_APM_LITHIUM_BATT_CRITICAL_TROUBLE_NEW_EVENT,
        IR_APM_LITHIUM_BATT_CRITICAL_TROUBLE_RESTORE_EVENT,
        IR_APM_RF_LOSS_TROUBLE_NEW_EVENT,
        IR_APM_RF_LOSS_TROUBLE_RESTORE_EVENT,
        IR_APM_PIM_TAMPER_TROUBLE_NEW_EVENT,
        IR_APM_PIM_TAMPER_TROUBLE_RESTORE_EVENT,
        IR_APM_EVENT_LINK_MODE_ENABLED, // Le pairing du module APM se fait à partir du PIM
        IR_APM_EVENT_LINK_MODE_DISABLED, // Le pairing a échoué à partir du PIM, fermeture du mode pairing
        IR_APM_EVENT_ONLINE, // Lorsque le module APM reprend le contrôle de la communication
        IR_APM_EVENT_OFFLINE, // Lorsque le module APM perd le contrôle de la communication
        IR_APM_MAGNETIC_TAMPER_TROUBLE_NEW_EVENT,
        IR_APM_MAGNETIC_TAMPER_TROUBLE_RESTORE_EVENT,
    }

    public enum HWEventSchlagePIMEnum
    {
        IR_PIM_TAMPER_TROUBLE_NEW_EVENT = 0,
        IR_PIM_TAMPER_TROUBLE_RESTORE_EVENT,
        IR_PIM_ONLINE_EVENT, // Le PIM reprend le contrôle de la communication
        IR_PIM_OFFLINE_EVENT, // Le PIM perd momentanément le contrôle de la communication
        IR_PIM_LINK_MODE_ENABLED_EVENT,
        IR_PIM_LINK_MODE_DISABLED_EVENT,
    }

    public enum HWEventSlavePowerEnum
    {
        // Uniquement 1.4i
        SLAVE_POWER_TROUBLE_NEW_EVENT = 0,
        SLAVE_POWER_TROUBLE_RESTORE_EVENT,
    }

    public enum HWEventSmartSupplyOutputEnum
    {
        // sortie auxilliare alimentation intelligente
        AUX_TROUBLE_NEW_EVENT = 0,
        AUX_TROUBLE_RESTORE_EVENT,
        AUX_ADC_CALIBRATION_END_EVENT,
    }

    public enum HWEventSyncEnum
    {
        // sortie sync
        SYNC_CTRL_EVENT_REFRESH = 0,
        SYNC_CTRL_EVENT_OVERLOAD,
        SYNC_CTRL_EVENT_OVERLOAD_RESTORE,
    }

    public enum HWEventTamperEnum
    {
        // Tamper
        TAMPER_TROUBLE_NEW_EVENT = 0,
        TAMPER_TROUBLE_RESTORE_EVENT,
        TAMPER_EVT_COMPROMISED,
        TAMPER_EVT_COMPROMISED_ACKNOWLEDGED,
        TAMPER_EVT_DOUBLE_TAP,
    }

    public enum HWEventTexecomClientEnum
    {
        TEXECOM_CLIENT_EVENT_OFFLINE = 0,
        TEXECOM_CLIENT_EVENT_ONLINE,
        TEXECOM_CLIENT_EVENT_SYNCHRONIZING,
        TEXECOM_CLIENT_EVENT_BAD_CONNECTION_KEY,
        TEXECOM_CLIENT_EVENT_NO_CONNECTION_AVAILABLE,
        TEXECOM_CLIENT_EVENT_AC22M_CONNECTION_REFUSED,
    }

    public enum HWEventTexecomServerEnum
    {
        TEXECOM_SERVER_EVENT_OFFLINE = 0,
        TEXECOM_SERVER_EVENT_ONLINE,
    }

    public enum HWEventUSBMasterEnum
    {
        // USB Master sur 1.4i
        USB_MASTER_DEVICE_PLUGGED_IN = 0,
        USB_MASTER_DEVICE_PLUGGED_OUT,
    }

    public enum HWEventUserCodeEnum
    {
        USER_CODE_EVENT_CNT_ZERO = 0,
        USER_CODE_EVENT_CNT_SET,
        USER_CODE_EVENT_CNT_DEC,
    }

    public enum HWEventUserCodeReasonEnum
    {
        USER_CODE_VALID = 0,
        USER_CODE_INVALID,
        USER_CODE_LOST,
        USER_CODE_STOLEN,
        USER_CODE_TEMPORARY_EXPIRED,
        USER_CODE_UNKNOWN,
        USER_CODE_ACCESS_DISABLED,
        USER_CODE_PIN_INVALID,
        USER_CODE_CANT_DISARM,
    }

    public enum HWEventUserEnum
    {
        USER_EVENT_LOCATION_SET = 0,
        USER_EVENT_LOCATION_OUTSIDE,
        USER_EVENT_LOCATION_UNKNOWN,
        USER_EVENT_CNT_ZERO,
        USER_EVENT_CNT_SET,
        USER_EVENT_CNT_DEC,
    }

    public enum HWEventUserReasonEnum
    {
        USER_VALID = 0,
        USER_INVALID,
        USER_TEMPORARY_EXPIRED,
        USER_UNKNOWN,
        USER_ACCESS_DISABLED,
        USER_CANT_DISARM,
        USER_CANT_ARM,
    }

    public enum HWEventVoltageLockEnum
    {
        // gâche électrique
        VLOCK_EVENT_LATCH_OFF = 0,
        VLOCK_EVENT_LATCH_ON,
        VLOCK_EVENT_LATCH_TOGGLE,
        VLOCK_EVENT_INVERSE,
    }

    public enum HWEventZoneEnum
    {
        // zones
        ZONE_EVENT_OPEN = 0,
        ZONE_EVENT_CLOSE,
        ZONE_EVENT_SHORT,
        ZONE_EVENT_CUT,
        ZONE_EVENT_MASK,
        /// <summary>
        /// Set to 8 explicitly, so codes 5 to 7 are left unused between SHORT... MASK and this
        /// member; ENABLE_BY_COMMAND follows as 9.
        /// </summary>
        ZONE_EVENT_DISABLE_BY_COMMAND = 8,
        ZONE_EVENT_ENABLE_BY_COMMAND,
    }

    #endregion
}
