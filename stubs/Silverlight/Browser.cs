// Stand-in for the browser around the plug-in: the page's window, and the client HTTP stack that web requests use.
using System.Reflection;

namespace System.Windows.Browser
{
    public class HtmlWindow
    {
        /// <summary>
        /// There is no page to run script in: the script goes to standard error.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }

    public static class HtmlPage
    {
        private static readonly HtmlWindow _window = new HtmlWindow();

        public static HtmlWindow Window
        {
            get { return _window; }
        }
    }
}

namespace System.Net.Browser
{
    public static class WebRequestCreator
    {
        /// <summary>
        /// The client HTTP stack: the runtime's own HttpWebRequest.
        /// </summary>
        public static IWebRequestCreate ClientHttp
        {
            get { return new ClientHttpCreator(); }
        }

        private class ClientHttpCreator : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
                return (WebRequest)Activator.CreateInstance(typeof(HttpWebRequest), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { uri }, null);
            }
        }
    }
}
