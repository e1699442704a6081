namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// There is no zero member, so a default-initialized value matches no flow.
    /// </summary>
    public enum FlowType
    {
        B2B = 1,
        SDI = 2,
        PEC = 3,
        EMail = 4,
        POSTEL = 5,
        STORE = 6,
        SELFSEND = 7,
        SDIPA = 8,
        SDIPR = 9,
    }
}
