/*
 * Reader types 0 to 2, with Standard at 0.
 */
namespace Dralelin.Core
{
    public enum ReaderTypeEnum
    {
        Standard = 0,
        Schlage = 1,
        Centaur = 2,
    }
}
