/*
 * Conversion kinds named source-to-target module, numbered in one consecutive run from 0x10000,
 * with Undefined at 0xFFFF just below it.
 */
namespace Dralelin.Core
{
    public enum ModuleConversionTypeEnum
    {
        Undefined = 0xFFFF,
        /// <summary>
        /// There are seven blocks of seven, one per source model, each listing the same-model
        /// conversion first, so the blocks fill 0x10000 to 0x10030 (49 values). Values are
        /// explicit, so a member inserted mid-list shifts nothing and needs an unused number.
        /// </summary>
        A22toA22 = 0x10000,
        A22toAC22 = 0x10001,
        A22toA22EC = 0x10002,
        A22toA22T = 0x10003,
        A22toA22K = 0x10004,
        A22toA22KEC = 0x10005,
        A22toA22KT = 0x10006,
        AC22toAC22 = 0x10007,
        AC22toA22 = 0x10008,
        AC22toA22EC = 0x10009,
        AC22toA22T = 0x1000A,
        AC22toA22K = 0x1000B,
        AC22toA22KEC = 0x1000C,
        AC22toA22KT = 0x1000D,
        A22ECtoA22EC = 0x1000E,
        A22ECtoA22 = 0x1000F,
        A22ECtoAC22 = 0x10010,
        A22ECtoA22T = 0x10011,
        A22ECtoA22K = 0x10012,
        A22ECtoA22KT = 0x10013,
        A22ECtoA22KEC = 0x10014,
        A22TtoA22T = 0x10015,
        A22TtoA22 = 0x10016,
        A22TtoAC22 = 0x10017,
        A22TtoA22EC = 0x10018,
        A22TtoA22K = 0x10019,
        A22TtoA22KEC = 0x1001A,
        A22TtoA22KT = 0x1001B,
        A22KtoA22K = 0x1001C,
        A22KtoA22 = 0x1001D,
        A22KtoAC22 = 0x1001E,
        A22KtoA22EC = 0x1001F,
        A22KtoA22T = 0x10020,
        A22KtoA22KEC = 0x10021,
        A22KtoA22KT = 0x10022,
        A22KECtoA22KEC = 0x10023,
        A22KECtoA22EC = 0x10024,
        A22KECtoA22 = 0x10025,
        A22KECtoAC22 = 0x10026,
        A22KECtoA22T = 0x10027,
        A22KECtoA22K = 0x10028,
        A22KECtoA22KT = 0x10029,
        A22KTtoA22KT = 0x1002A,
        A22KTtoA22 = 0x1002B,
        A22KTtoA22T = 0x1002C,
        A22KTtoAC22 = 0x1002D,
        A22KTtoA22EC = 0x1002E,
        A22KTtoA22K = 0x1002F,
        A22KTtoA22KEC = 0x10030,
        /// <summary>
        /// From here to 0x10041, both sides of every conversion are X-suffixed or AX22 models.
        /// </summary>
        A22XtoA22X = 0x10031,
        AX22toAX22 = 0x10032,
        A22XtoAX22 = 0x10033,
        AX22toA22X = 0x10034,
        AX22toA22TX = 0x10035,
        A22TXtoAX22 = 0x10036,
        A22TXtoA22X = 0x10037,
        A22XtoA22TX = 0x10038,
        A22KXtoA22KX = 0x10039,
        A22KXtoAX22 = 0x1003A,
        AX22toA22KX = 0x1003B,
        A22KXtoA22X = 0x1003C,
        A22XtoA22KX = 0x1003D,
        AX22toA22KTX = 0x1003E,
        A22KTXtoAX22 = 0x1003F,
        A22KTXtoA22X = 0x10040,
        A22XtoA22KTX = 0x10041,
        /// <summary>
        /// K1toK1 stands alone at 0x10042, the 67th value of the run.
        /// </summary>
        K1toK1 = 0x10042
    };
}
