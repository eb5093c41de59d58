namespace Dralelin.ViewModel
{
    /// <summary>
    /// Products whose modules have no HTTPS web port. The code names no ids for them; the only
    /// evidence is IPDISC.cs (modification requests), which drops the TLS web port field for nine
    /// product ids: those ids are used here, in the order both lists give them.
    /// </summary>
    public enum KnownProduct : ushort
    {
        EasyIP10 = 27,
        EasyIP50 = 28,
        EasyIP50_2 = 34,
        KeyXword = 17,
        KeyXword2 = 23,
        KeyXword3 = 25,
        KeyXword4 = 26,
        Digi = 20,
        A22K = 29
    }
}
