using UnityEngine;
using System;
using System.Collections.Generic;

public struct UniWebViewMessage
{
    public UniWebViewMessage(string rawMessage)
    {
        // When there is no "://", only rawMessage is set. In that case scheme, path and args stay
        // null.
        this = new UniWebViewMessage();
        this.rawMessage = rawMessage;

        string[] splitScheme = rawMessage.Split(new string[] { "://" }, StringSplitOptions.None);
        if (splitScheme.Length >= 2)
        {
            scheme = splitScheme[0];
            string otherParts = string.Empty;
            for (int i = 1; i < splitScheme.Length; i++)
            {
                otherParts += (i > 1 ? "://" : "") + splitScheme[i];
            }
            string[] splitPath = otherParts.Split('?');
            path = splitPath[0].TrimEnd('/');

            args = new Dictionary<string, string>();
            if (splitPath.Length > 1)
            {
                string[] splitArgs = splitPath[1].Split('&');
                foreach (string arg in splitArgs)
                {
                    // Pairs without '=' are dropped. A value containing '=' keeps only the text
                    // before its second '=', and a repeated key keeps its last value.
                    string[] splitKeyValue = arg.Split('=');
                    if (splitKeyValue.Length > 1)
                    {
                        args[splitKeyValue[0]] = WWW.UnEscapeURL(splitKeyValue[1]);
                    }
                }
            }
        }
        else
        {
            Debug.LogError("Bad url scheme. Can not be parsed to UniWebViewMessage: " + rawMessage);
        }
    }

    public string rawMessage { get; private set; }
    public string scheme { get; private set; }
    public string path { get; private set; }
    public Dictionary<string, string> args { get; private set; }
}
