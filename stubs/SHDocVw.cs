// Stands for the SHDocVw interop type of Internet Explorer's browser control: the ActiveX
// WebBrowser object behind System.Windows.Forms.WebBrowser, used here for its NewWindow3 event.
namespace SHDocVw
{
    public interface WebBrowser
    {
        event DWebBrowserEvents2_NewWindow3EventHandler NewWindow3;
    }
}
