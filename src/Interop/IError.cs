/*
 * Dual COM interface for an error, giving COM callers a read-only code and description, both
 * strings.
 */
namespace ZALVINIA.Hub.Interop {

    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("CAF936DD-0B8A-4D81-B47A-9AB6955A4A1B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	public interface IError
	{
		string Code { get; }
		string Description { get; }
	}

}
