namespace ZALVINIA.Hub.Clients.RawObjects
{
    /// <summary>
    /// Kinds of raw service object, with Unknown first so that it is the default value.
    /// </summary>
    internal enum RawTypeObjects
    {
        Unknown,
        UploadFEResponse,
        GetFEResponse,
        FEPAFaultException
    }
}
