namespace Talvolia.Belmevel.ServiceAgents {
	using System;
    using System.Net;
    using Talvolia.Belmevel.Common;


	public class ServiceAgentProxy {
        /// <summary>
        /// Returns an WebProxy (provided by auto-detect) that should be used when
        /// attempting to access the specified URL.  This function will return null
        /// if a proxy is not found.
        /// </summary>
        /// <param name="url">The URL to test in order to detect the proper proxy to use.</param>
        /// <returns>An WebProxy instance indicating the proxy to use, if one is found. Otherwise, returns null.</returns>
        public static WebProxy GetProxy(string url) {
            WebProxy proxy = null;

            // Auto-detect failures are swallowed without logging so that the default-proxy
            // fallback still runs.
            try {
                ZalvoRia.AutoProxy apFinder = new ZalvoRia.AutoProxy(url);
                string foundProxy = apFinder.GetProxyForUrl();
                proxy = GetWebProxy(foundProxy, url);
            } catch (System.Exception) {
            }

            if (proxy == null) {
                try {
                    proxy = WebProxy.GetDefaultProxy();
                } catch (System.Exception ex) {
                    Diagnostics.LogException(ex, "ServiceAgentProxy:Getting the default proxy.");
                }
            }

            return proxy;
        }



        protected static WebProxy GetWebProxy(string uri, string targetUrl) {
            WebProxy proxy = null;

            // The uri might actually contain multiple proxies, delineated by the semi-colon,
            // so we need ot parse the list into individual proxies, and start attempting
            // them to determine which one to use.
            if ((uri != null) && (uri.Length > 0)) {
                string delim = ";";
                char[] delimArray = delim.ToCharArray();
                string[] proxies = uri.Split(delimArray);
                foreach (string proxyString in proxies) {
                    string trimmedProxy = proxyString.Trim();
                    if ((trimmedProxy != null) && (trimmedProxy.Length > 0)) {
                        try {
                            // Create a proxy instance based on the current proxy
                            Uri proxyUri = new Uri("http://" + trimmedProxy);
                            WebProxy currentProxy = new WebProxy(proxyUri);

                            // Now test to see if this proxy actually works!
                            HttpWebRequest testRequest = (HttpWebRequest)HttpWebRequest.Create(targetUrl);
                            HttpWebResponse response = null;
                            bool proxyWorks = false;
                            try {
                                if (testRequest != null) {
                                    // Setup the testRequest instance with a short timeout period (maybe 5 seconds is too geneours, but we'll try it)
                                    testRequest.Timeout = 5000;
                                    testRequest.Proxy = currentProxy;
                                    response = (HttpWebResponse)testRequest.GetResponse();
                                    // Only a 200 status counts here. Other failures surface as
                                    // exceptions below.
                                    if (response.StatusCode.Equals(HttpStatusCode.OK)) {
                                        proxyWorks = true;
                                    }
                                }
                            } catch (System.Exception pingEx) {
                                // An exception will be thrown when the response comes back with
                                // 405: Method not allowed, which means we have a valid response from the web server.
                                // That case is not logged; any other failure is.
                                if (pingEx.Message.IndexOf("405") != -1) {
                                    proxyWorks = true;
                                } else {
                                    Diagnostics.LogException(pingEx, "ServiceAgentProxy:Trying to ping URL " + targetUrl);
                                }
                            } finally {
                                // The response is closed so its connection is released, whether or
                                // not the status was OK.
                                if (response != null) {
                                    response.Close();
                                }
                            }

                            if (proxyWorks) {
                                proxy = currentProxy;
                                // The first working entry wins, and later entries are never
                                // contacted.
                                break;
                            }
                        } catch (System.Exception ex) {
                            Diagnostics.LogException(ex, "ServiceAgentProxy:Creating a proxy from the auto-detected proxy information.");
                        }
                    } // if valid entry
                } // foreach currentProxy in list of proxies
            } // if there is a proxy for the url

            return proxy;
        }
    }
}
