/*
 * Downloads a promo image and a promo text file once the component starts, keeping the image and
 * splitting the text into a link and a description. Awake stores the component in the static
 * Instance. Start launches three independent coroutines, and the two text coroutines each request
 * the same file separately. When a request reports an error, that coroutine stops and its field
 * keeps its previous value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class passTextureWWW : MonoBehaviour
{
    /// <summary>
    /// Private and non-serialized, so the inspector cannot change these addresses.
    /// </summary>
    private string url_crosspromo = "http://promo.example/3DM_CrossPromoIMG.png";
    private string url_crosspromoTXT = "http://promo.example/3DM_CrossPromoURL.txt";

    public string urlFromTxt = "market://details?id=com.lorrorix.Maze2";
    public string descriptionTxt = "Check out 3D Maze 2 game!";

    public Texture2D Maze2Tex_Cached;
    public Texture2D Maze2TexOrig;

    [NonSerialized]
    public static passTextureWWW Instance;

    // Initialization
    void Awake()
    {
        Instance = this;
    }

    // Use this for initialization
    void Start()
    {
        StartCoroutine(CheckImgPromo());
        StartCoroutine(CheckURLPromo());
        StartCoroutine(ChangeDescriptionPromo());
    }

    public IEnumerator CheckImgPromo()
    {
        var www1 = new WWW(url_crosspromo);
        yield return www1;
        if (!string.IsNullOrEmpty(www1.error))
        {
            yield break;
        }
        // Overwrites the cached texture only after a successful download; this class never assigns
        // Maze2TexOrig.
        Maze2Tex_Cached = www1.texture;
    }


    public IEnumerator CheckURLPromo()
    {
        var www = new WWW(url_crosspromoTXT);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            yield break;
        }
        urlFromTxt = www.text;

        // whole text should look like "market://details?id=com.lorrorix.Maze2#Check out this game!"
        // first part to set adress to button
        int nSep = urlFromTxt.IndexOf("#");
        // Without '#', the whole text stays as the link; for "a#b", nSep is 1 and "a" is kept.
        if (nSep != -1)
        {
            Debug.Log("nSep = " + nSep + " len= " + urlFromTxt.Length + "ii = " + urlFromTxt.Substring(nSep, urlFromTxt.Length - nSep));
            urlFromTxt = urlFromTxt.Substring(0, nSep);
        }
        // so now we have "market://details?id=com.lorrorix.Maze2"
    }

    public IEnumerator ChangeDescriptionPromo()
    {
        var www = new WWW(url_crosspromoTXT);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            yield break;
        }

        string textInTxtFile = www.text;
        Debug.Log("Nazwa: [" + textInTxtFile + "]");
        // whole text should look like "market://details?id=com.lorrorix.Maze2#Check out this game!"
        int nSep = textInTxtFile.IndexOf("#");
        Debug.Log("nSep = " + nSep + " len= " + textInTxtFile.Length + " tutaj[" + textInTxtFile.Substring(nSep + 1, textInTxtFile.Length - (nSep + 1)) + "]");

        // gather text in language mode "en" after "#" sign
        if (nSep != -1)
        {
            // Keeps everything after the first '#', so "a#b" yields "b"; text with no '#' is used
            // whole.
            textInTxtFile = www.text.Substring(nSep + 1, www.text.Length - (nSep + 1));
        }

        Debug.Log("Zmienilem tesxt na [" + textInTxtFile + "]");

        // Turns literal backslash-n pairs from the file into real line breaks.
        descriptionTxt = textInTxtFile
            .Replace("\\n", "\n");
    }
}
