/*
 * Event view of HTMLDocumentEvents2; ComEventInterface lets .NET code subscribe to onmouseup with
 * an ordinary delegate.
 */
using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport]
    [Guid("3050F613-98B5-11CF-BB82-00AA00BDCE0B")]
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "mshtml.HTMLDocumentEvents2_Event")]
    [ComEventInterface(typeof(HTMLDocumentEvents2), typeof(HTMLDocumentEvents2))]
    public interface HTMLDocumentEvents2_Event
    {
        event HTMLDocumentEvents2_onmouseupEventHandler onmouseup;
    }
}
