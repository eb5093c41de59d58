/*
 * Lengths of one to eight digits map to 0–7 (Digit4 is 3); DigitVariable is 8.
 */
namespace Dralelin.Core {
    public enum UserCodeLengthEnum : int
    {
        Digit1 = 0,
        Digit2,
        Digit3,
        Digit4,
        Digit5,
        Digit6,
        Digit7,
        Digit8,
        DigitVariable,
    }
}
