/*
 * Keeps one shared LanguageManager whose currentLanguage every panel reads for its text. Awake
 * claims the static Instance, Start sets BR as the default, and SetLanguage switches by key and
 * then asks PersistentManager to save.
 */
using UnityEngine;

public class LanguageManager : MonoBehaviour
{
    public static LanguageManager Instance;

    public Language currentLanguage;
    public Language BR = new BR();
    public Language EN = new EN();
    public Language ES = new ES();

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            // A second manager removes only this component, not its GameObject, so Instance keeps
            // pointing at the first one.
            Destroy(this);
        }
    }

    void Start()
    {
        SetDefaultLanguage();
    }

    public void SetDefaultLanguage()
    {
        currentLanguage = BR;
    }

    public void SetLanguage(string key)
    {
        switch (key)
        {
            case "BR": currentLanguage = BR; break;
            case "EN": currentLanguage = EN; break;
            case "ES": currentLanguage = ES; break;
            // Any other key falls back to BR, including null, which a C# string switch sends to
            // default.
            default: currentLanguage = BR; break;
        }

        PersistentManager.instance.SaveData();
    }

}
