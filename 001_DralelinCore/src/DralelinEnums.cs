/*
 * Defines the core enumerations shared across the library: hardware command codes, device event
 * kinds, card formats, authentication states and a country list. All of them use int as the
 * underlying type. A member without an initializer takes the previous value plus one, so inserting
 * or reordering members renumbers every member after it. Members with explicit hexadecimal values
 * are fixed codes whose gaps stay unfilled. Casting an unlisted number to any of these enums
 * yields an unnamed value rather than an error.
 */
using System.Reflection;

namespace Dralelin.Core
{
    public enum AccessLevelHwIdEnum
    {
        /// <summary>
        /// Never is 0 and Always is 1; no other ids are named here.
        /// </summary>
        Never = 0,
        Always = 1,
    }
    public enum AlarmOutputTypeEnum
    {
        /// <summary>
        /// Momentary is 0, and Maintained becomes 1 by the implicit increment.
        /// </summary>
        Momentary = 0,
        Maintained,
    }



    public enum AntiPassbackModeEnum
    {
        /// <summary>
        /// Soft is 0 and Hard becomes 1.
        /// </summary>
        Soft = 0,
        Hard
    }

    // These values should be familiar to a panel that this class be declared as a dictionary
    public enum ArmModeEnum
    {
        /// <summary>
        /// The four modes are numbered 0 to 3 explicitly, so their values do not depend on
        /// declaration order.
        /// </summary>
        Disarm = 0,
        Away = 1,
        Stay = 2,
        Night = 3,
    }


    public enum SolriRexDoorHandleEventEnum
    {
        /// <summary>
        /// Online is 0 and Offline is 1, the same values as the first two members of the hub enum
        /// below.
        /// </summary>
        Online = 0,
        Offline,
    }

    public enum SolriRexHubEventEnum
    {
        Online = 0,
        Offline,
        /// <summary>
        /// TamperTriggered is 2 and TamperRestored is 3.
        /// </summary>
        TamperTriggered,
        TamperRestored,
    }

    public enum DralelinFinderCommandEnum
    {
        /// <summary>
        /// QueryDevice is the only command, with value 0.
        /// </summary>
        QueryDevice = 0,
    }
    
    public enum AuthenticationStates
    {
        /// <summary>
        /// Only UserLogout has an explicit value and the others count up from it, so
        /// WaitModuleUserLoginResponse2 is 5. Adding a state anywhere but the end renumbers every
        /// state after it.
        /// </summary>
        UserLogout = 0,
        WaitUIUserLogin,
        WaitModuleUserLoginResponse,
        ModuleUserLogin,
        ModuleUserLogout,
        WaitModuleUserLoginResponse2
    }

    public enum BatteryCurrentAdjustEnum
    {
        /// <summary>
        /// Values 0 to 3 run from the largest setting, Current1A, down to Current250mA.
        /// </summary>
        Current1A = 0,
        Current500mA,
        Current320mA,
        Current250mA,
    }

    public enum BatteryEventEnum
    {
        /// <summary>
        /// Low (0) and Absent (1) each pair with a restore member two places later: RestoreFromLow
        /// (2) and RestoreFromAbsent (3).
        /// </summary>
        Low = 0,
        Absent,
        RestoreFromLow,
        RestoreFromAbsent,
    }

    public enum BellCommandEnum
    {
        /// <summary>
        /// LatchOff is 0 and LatchOn is 1.
        /// </summary>
        LatchOff = 0,
        LatchOn
    }

    public enum BellEventEnum
    {
        /// <summary>
        /// Members are numbered 0 to 7 in order. Trouble (2) pairs with RestoreFromTrouble (3).
        /// Shorted (4) and Absent (5) are restored by RestoreFromShort (6) and RestoreFromAbsent
        /// (7).
        /// </summary>
        Off = 0,
        On,
        Trouble,
        RestoreFromTrouble,
        Shorted,
        Absent,
        RestoreFromShort,
        RestoreFromAbsent
    }

    public enum CameraTemplateEnum
    {
        /// <summary>
        /// The custom template is 0 and the next member is fixed at 1, so the last member takes 2
        /// implicitly.
        /// </summary>
        [Obfuscation] CameraTemplateCustom = 0,
        CameraTemplateVivotek_FD8162 = 1,
        [Obfuscation] CameraTemplateVivotek,
    }

    public enum CardCommandEnum
    {
        /// <summary>
        /// The only command code is 0x01; no member has the value 0.
        /// </summary>
        SetCount = 0x01,
    }

    public enum CardFormatEnum
    {
        /// <summary>
        /// Codes are sparse explicit hex values. 0x01, 0x03, 0x06, 0x08, 0x0C and 0x0E through 0x10
        /// have no name. Format_64bits sits apart at 0xFF, the largest one-byte value.
        /// </summary>
        Format_26bits = 0x00,
        Format_Track2 = 0x02,
        Format_30bits = 0x04,
        Format_44bits = 0x05,
        Format_37bits = 0x07,
        Format_IOProx = 0x09,
        Format_36bits = 0x0A,
        Format_HID40bits = 0x0B,
        Format_50bits = 0x0D,
        // 미프레어 추가
        Format_MIFARE_CLASSIC = 0x11,
        Format_MIFARE_DESFIRE_EV2 = 0x12,
        Format_64bits = 0xFF,
    }

    public enum CountryEnum
    {
        /// <summary>
        /// Countries are numbered from 1 in the order listed, leaving 0 without a name. A
        /// default-initialized field of this type therefore matches no country.
        /// </summary>
        [Obfuscation]
        Afghanistan = 1,
        Albania = 2,
        Algeria = 3,
        American_Samoa = 4,
        Andorra = 5,
        Angola = 6,
        Anguilla = 7,
        Antarctica = 8,
        Antigua_and_Barbuda = 9,
        Argentina = 10,
        Armenia = 11,
        Aruba = 12,
        Ascension_Island = 13,
        Australia = 14,
        Austria = 15,
        Azerbaijan = 16,
        Bahamas = 17,
        Bahrain = 18,
        Bangladesh = 19,
        Barbados = 20,
        Belarus = 21,
        Belgium = 22,
        Belize = 23,
        Benin = 24,
        Bermuda = 25,
        Bhutan = 26,
        Bolivia = 27,
        Bosnia_and_Herzegovina = 28,
        Botswana = 29,
        Bouvet_Island = 30,
        Brazil = 31,
        British_Indian_Ocean_Territory = 32,
        Brunei_Darussalam = 33,
        Bulgaria = 34,
        Burkina_Faso = 35,
        Burundi = 36,
        Cambodia = 37,
        Cameroon = 38,
        Canada = 39,
        Cape_Verde = 40,
        Cayman_Islands = 41,
        Central_African_Republic = 42,
        Chad = 43,
        Chile = 44,
        China = 45,
        Christmas_Island = 46,
        Cocos_Islands = 47,
        Colombia = 48,
        Comoros = 49,
        Democratic_Republic_of_Congo = 50,
        Congo_Republic = 51,
        Cook_Islands = 52,
        Costa_Rica = 53,
        Ivory_Coast = 54,
        Croatia = 55,
        Cuba = 56,
        Cyprus = 57,
        Czech_Republic = 58,
        Denmark = 59,
        Djibouti = 60,
        Dominica = 61,
        Dominican_Republic = 62,
        East_Timor = 63,
        Ecuador = 64,
        Egypt = 65,
        El_Salvador = 66,
        Equatorial_Guinea = 67,
        Eritrea = 68,
        Estonia = 69,
        Ethiopia = 70,
        Falkland_Islands = 71,
        Faroe_Islands = 72,
        Fiji = 73,
        Finland = 74,
        France = 75,
        French_Guiana = 76,
        French_Metropolitan = 77,
        French_Polynesia = 78,
        French_Southern_Territories = 79,
        Gabon = 80,
        Gambia = 81,
        Georgia = 82,
        Germany = 83,
        Ghana = 84,
        Gibraltar = 85,
        Great_Britain = 86,
        Greece = 87,
        Greenland = 88,
        Grenada = 89,
        Guadeloupe = 90,
        Guam = 91,
        Guatemala = 92,
        Guernsey = 93,
        Guinea = 94,
        Guinea_Bissau = 95,
        Guyana = 96,
        Haiti = 97,
        Heard_and_Mc_Donald_Islands = 98,
        Holy_See = 99,
        Honduras = 100,
        HongKong = 101,
        Hungary = 102,
        Iceland = 103,
        India = 104,
        Indonesia = 105,
        Iran = 106,
        Iraq = 107,
        Ireland = 108,
        Isle_of_Man = 109,
        Israel = 110,
        Italia = 111,
        Jamaica = 112,
        Japan = 113,
        Jersey = 114,
        Jordan = 115,
        Kazakhstan = 116,
        Kenya = 117,
        Kiribati = 118,
        Korea_Democratic = 119,
        Korea_Republic = 120,
        Kuwait = 121,
        Kyrgyzstan = 122,
        Lao_Democratic_Republic = 123,
        Latvia = 124,
        Lebanon = 125,
        Lesotho = 126,
        Liberia = 127,
        Libya = 128,
        Liechtenstein = 129,
        Lithuania = 130,
        Luxembourg = 131,
        Macau = 132,
        Macedonia_Rep = 133,
        Madagascar = 134,
        Malawi = 135,
        Malaysia = 136,
        Maldives = 137,
        Mali = 138,
        Malta = 139,
        Marshall_Islands = 140,
        Martinique = 141,
        Mauritania = 142,
        Mauritius = 143,
        Mayotte = 144,
        Mexico = 145,
        Micronesia_Federal_States = 146,
        Moldova_Republic = 147,
        Monaco = 148,
        Mongolia = 149,
        Montenegro = 150,
        Montserrat = 151,
        Morocco = 152,
        Mozambique = 153,
        Myanmar_Burma = 154,
        Namibia = 155,
        Nauru = 156,
        Nepal = 157,
        Netherlands = 158,
        Netherlands_Antilles = 159,
        New_Caledonia = 160,
        New_Zealand = 161,
        Nicaragua = 162,
        Niger = 163,
        Nigeria = 164,
        Niue = 165,
        Norfolk_Island = 166,
        Northern_Mariana_Islands = 167,
        Norway = 168,
        Oman = 169,
        Pakistan = 170,
        Palau = 171,
        Palestinian_National_Authority = 172,
        Panama = 173,
        Papua_New_Guinea = 174,
        Paraguay = 175,
        Peru = 176,
        Philippines = 177,
        Pitcairn_Island = 178,
        Poland = 179,
        Portugal = 180,
        Puerto_Rico = 181,
        Qatar = 182,
        Reunion_Island = 183,
        Romania = 184,
        Russian_Federation = 185,
        Rwanda = 186,
        Saint_Kitts_and_Nevis = 187,
        Saint_Lucia = 188,
        Saint_Vincent_and_Grenadines = 189,
        Samoa = 190,
        San_Marino = 191,
        Sao_Tome_and_Principe = 192,
        Saudi_Arabia = 193,
        Senegal = 194,
        Serbia = 195,
        Seychelles = 196,
        Sierra_Leone = 197,
        Singapore = 198,
        Slovakia_Republic = 199,
        Slovenia = 200,
        Solomon_Islands = 201,
        Somalia = 202,
        South_Africa = 203,
        South_Georgia_and_South_Sandwich_Islands = 204,
        Spain = 205,
        Sri_Lanka = 206,
        Saint_Helena = 207,
        St_Pierre_and_Miquelon = 208,
        Sudan = 209,
        Suriname = 210,
        Svalbard_and_Jan_Mayen_Islands = 211,
        Swaziland = 212,
        Sweden = 213,
        Switzerland = 214,
        Syria_Arab_Republic = 215,
        Taiwan_Republic_of_China = 216,
        Tajikistan = 217,
        Tanzania = 218,
        Thailand = 219,
        Tibet = 220,
        Timor_Leste_East_Timor = 221,
        Togo = 222,
        Tokelau = 223,
        Tonga = 224,
        Trinidad_and_Tobago = 225,
        Tunisia = 226,
        Turkey = 227,
        Turkmenistan = 228,
        Turks_and_Caicos_Islands = 229,
        Tuvalu = 230,
        Uganda = 231,
        Ukraine = 232,
        United_Arab_Emirates = 233,
        United_Kingdom = 234,
        United_States = 235,
        U_S_Minor_Outlying_Islands = 236,
        Uruguay = 237,
        Uzbekistan = 238,
        Vanuatu = 239,
        Venezuela = 240,
        Vietnam = 241,
        Virgin_Islands_British = 242,
        Virgin_Islands_US = 243,
        Wallis_and_Futuna_Islands = 244,
        Western_Sahara = 245,
        Yemen = 246,
        Zambia = 247,
        Zimbabwe = 248,

        /// <summary>
        /// Max shares the value 248 with Zimbabwe, so a valid country lies in the range 1 to Max.
        /// Because two names map to 248, Enum.ToString or Enum.GetName for that value may return
        /// either name.
        /// </summary>
        Max = 248,	// for range check only
    }


    public enum CustomDefaultCommandEnum
    {
        /// <summary>
        /// Apply is 0 and Backup is 1.
        /// </summary>
        Apply = 0,
        Backup = 1,
    }

    public enum DESFireAKSEnum
    {
        /// <summary>
        /// Key set A is 0 and key set B is 1.
        /// </summary>
        ApplicationKeySetA = 0,
        ApplicationKeySetB = 1
    }

    public enum DESFireApplicationIDCommandEnum
    {
        /// <summary>
        /// Explicit codes run from 0x00 through 0x03 with no gaps.
        /// </summary>
        RequestUpdateSerialAID	= 0x00,
        RequestAIDUpdateAll		= 0x01,
        GenerateDefault			= 0x02,
        UpdateFromConfigCard	= 0x03
    }

    public enum DESFireApplicationIDReaderCommandEnum
    {
        /// <summary>
        /// Codes run from 0x00 to 0x09 in order, then skip 0x0A to reach CardToEvent at 0x0B. The
        /// two tag-UID commands sit apart at 0xFD and 0xFE.
        /// </summary>
        CreateAID                               = 0x00,
        DeleteAID                               = 0x01,
        WriteUIDOnTag                           = 0x02,
        FormatTag                               = 0x03,
        CreateAIDThenWriteUIDOnTag              = 0x04,
        CancelProgramming                       = 0x05,
        CreateConfigAIDAndWriteSelectedKeys     = 0x06,
        RequestToPushReaderAIDProgrammingEvent  = 0x07,
        SetReaderMode                           = 0x08,
        CreateSignature                         = 0x09,
        CardToEvent                             = 0x0B,
        ProgramCustomUIDOnTag                   = 0xFD,     // 커스텀 UID 요청
        ReadTagUID                              = 0xFE,
    }
}
