/*
 * Delegate signature for the browser's NewWindow3 event; ppDisp and Cancel are passed by reference
 * so a handler can supply a window or cancel it.
 */
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [TypeIdentifier("eab22ac0-30c1-11cf-a7eb-0000c05bae0b", "SHDocVw.DWebBrowserEvents2_NewWindow3EventHandler")]
    public delegate void DWebBrowserEvents2_NewWindow3EventHandler([In] [Out] [MarshalAs(UnmanagedType.IDispatch)] ref object ppDisp, [In] [Out] ref bool Cancel, [In] uint dwFlags, [In] [MarshalAs(UnmanagedType.BStr)] string bstrUrlContext, [In] [MarshalAs(UnmanagedType.BStr)] string bstrUrl);
}
