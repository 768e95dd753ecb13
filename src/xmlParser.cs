using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// Texts of the chosen language: Resources/Tekstovi/{jezik}.xml, each text under its number.
/// </summary>
public class xmlParser : MonoBehaviour
{
    private Dictionary<int, string> tekstovi;

    void OnEnable()
    {
        UcitajTekstove();
    }

    /// <summary>
    /// Reads the texts of the language in "jezik"; a language without its file falls back to English.
    /// </summary>
    void UcitajTekstove()
    {
        TextAsset fajl = Resources.Load("Tekstovi/" + PlayerPrefs.GetString("jezik", "Engleski")) as TextAsset;
        if (fajl == null)
        {
            fajl = Resources.Load("Tekstovi/Engleski") as TextAsset;
        }

        tekstovi = new Dictionary<int, string>();
        XmlDocument dokument = new XmlDocument();
        dokument.LoadXml(fajl.text);
        foreach (XmlNode tekst in dokument.DocumentElement.SelectNodes("tekst"))
        {
            tekstovi[int.Parse(tekst.Attributes["broj"].Value)] = tekst.InnerText;
        }
    }

    /// <summary>
    /// Text number broj, or an empty string when the language has none.
    /// </summary>
    public string VratiMiTekst2(int broj)
    {
        if (tekstovi == null)
        {
            UcitajTekstove();
        }

        string tekst;
        if (tekstovi.TryGetValue(broj, out tekst))
        {
            return tekst;
        }
        return string.Empty;
    }
}
