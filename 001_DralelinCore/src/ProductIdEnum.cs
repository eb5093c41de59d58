/*
 * Product ids are explicit and rise from 16 to 39 in declaration order. No member takes 31, so the
 * run breaks between the members at 30 and 32, and a new product needs an unused number.
 */
namespace Dralelin.Core
{
    public enum ProductIdEnum : int
    {
        SELFTEST = 16,
        CONTROLLER_AC22 = 17,
        DOOREXP_AX22 = 18,
        DIALER = 19,
        GATEWAY_AG10 = 20,
        IOEXP_AIO10 = 21,
        KEYPAD_AK24 = 22,
        CONTROLLER_AC24 = 23,
        DOOREXP_AX24 = 24,
        CONTROLLER_ADH10R = 25,
        CONTROLLER_ADH10 = 26,
        CONTROLLER_A22 = 27,
        CONTROLLER_A22_EC = 28,
        CONTROLLER_AP22 = 29,
        DRALELIN_RS485_READER = 30,
        CONTROLLER_CT900 = 32,
        CONTROLLER_A22K = 33,
        CONTROLLER_A22_TEXECOM = 34,
        CONTROLLER_A22K_TEXECOM = 35,
        CONTROLLER_A22K_EC = 36,
        CONTROLLER_ADH10K = 37,
        CONTROLLER_AP22K = 38,
        CONTROLLER_CT900K = 39
    }
}
