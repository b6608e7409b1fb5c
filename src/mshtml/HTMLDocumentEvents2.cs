/*
 * COM dispatch event interface of the HTML document, declaring only onmouseup; the call is routed
 * by its DispId and receives the event object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport]
    [TypeIdentifier]
    [Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HTMLDocumentEvents2
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(-607)]
        void onmouseup([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
    }
}
