// Stand-in for BestHTTP's HTTPRequest (the library is not available here): the request that UCSS hands to its error and time-out callbacks.
using System;

/// <summary>
/// One HTTP request as UCSS sent it. Callers name it without a namespace (src/Ucss/UEvent.cs and its
/// callers import only Ucss and UnityEngine), so it lives in the global namespace.
/// </summary>
public class HTTPRequest
{
    public HTTPRequest(string url)
    {
        this.url = url;
    }

    /// <summary>The address the request was posted to.</summary>
    public string url { get; private set; }
}
