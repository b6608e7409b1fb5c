/*
 * Delegate for onmouseup subscriptions; it receives the event object that describes the mouse
 * release.
 */
using System.Runtime.InteropServices;

namespace mshtml
{
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_onmouseupEventHandler")]
    public delegate void HTMLDocumentEvents2_onmouseupEventHandler([In] [MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);
}
