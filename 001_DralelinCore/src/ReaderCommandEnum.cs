/*
 * Reader event commands start at 4, not 0.
 */
namespace Dralelin.Core
{
    public enum ReaderCommandEnum
    {
        GlobalizeEvents = 4,
        UnglobalizeEvents = 5,
    }
}
