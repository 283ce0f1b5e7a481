using UnityEngine;

/// <summary>
/// The saved preferences: the language and the progress (the highest level done), kept in
/// PlayerPrefs.
/// </summary>
public class PreferencesManager : MonoBehaviour
{
    // SmartLocalization language codes.
    public const string LANGUAGE_EN = "en";
    public const string LANGUAGE_RU = "ru";

    public static PreferencesManager Instance
    {
        get;
        private set;
    }

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    public string GetLang()
    {
        return PlayerPrefs.GetString("lang", LANGUAGE_EN);
    }

    public void SetLang(string lang)
    {
        PlayerPrefs.SetString("lang", lang);
    }

    public int GetProgress()
    {
        return PlayerPrefs.GetInt("progress", 0);
    }

    public void SetProgress(int level)
    {
        PlayerPrefs.SetInt("progress", level);
    }
}
