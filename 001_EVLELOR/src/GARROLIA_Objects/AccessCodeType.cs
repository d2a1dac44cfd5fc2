namespace EVLELOR.GARROLIA_Objects
{
    /// <summary>
    /// CODE_TYPE values of access codes beside GARROLIA_AC_Type's Code (1) and Card (2): a card
    /// reference is a temporary code that stands for a card.
    /// </summary>
    public enum AccessCodeType
    {
        CARD_REFERRENCE = 3
    }
}
