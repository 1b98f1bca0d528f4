/*
 * Collects a name and an idea, checks them along with a terms toggle, and on success opens the
 * device's mail handler with a prefilled message to a fixed receiver. Labels and placeholders come
 * from the current language. text1, text2 and text3 show per-field errors or a success note.
 * SetPanel also leads to Validate, so every button that calls either one submits the form.
 */
using UnityEngine;

using UnityEngine.UI;

using TMPro;

public class PanelSuggestion : MonoBehaviour
{
    public TextMeshProUGUI title;
    public TextMeshProUGUI text1;
    public TextMeshProUGUI text2;
    public TextMeshProUGUI text3;

    public GameObject buttonStart;

    public InputField nameField;
    public InputField ideiaConfirmField;

    public Toggle toggleCard;

    public void CloseFrontPanel()
    {
        CanvasManager.Instance.CloseFrontPanel();
    }

    void Start()
    {
        ApplyLanguage();                
    }

    public void ApplyLanguage()
    {
        title.text = LanguageManager.Instance.currentLanguage.SUGGESTION_TITLE;
        nameField.GetComponent<InputField>().placeholder.GetComponent<Text>().text = LanguageManager.Instance.currentLanguage.SUGGESTION_TEXT_NAME;
        ideiaConfirmField.GetComponent<InputField>().placeholder.GetComponent<Text>().text = LanguageManager.Instance.currentLanguage.SUGGESTION_IDEA;
        toggleCard.GetComponentInChildren<Text>().text = LanguageManager.Instance.currentLanguage.SUGGESTION_AGREE + ":\n" + LanguageManager.Instance.currentLanguage.SUGGESTION_TERMS_AND_CONDITIONS;
        buttonStart.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.SUGGESTION_BUTTON;
    }

    public void Validate()
    {
        string nameText = nameField.text;
        string ideaText = ideiaConfirmField.text;
        bool noError = true;

        // Old messages are cleared first, so only this attempt's errors show.
        text1.text = string.Empty;
        text2.text = string.Empty;
        text3.text = string.Empty;

        // A name needs at least 3 characters and an idea at least 6: a 2-character name fails and
        // a 3-character one passes. Each failing check writes its own message, so several can show
        // at once.
        if (nameText.Length <= 2)
        {
            text1.text = LanguageManager.Instance.currentLanguage.SUGGESTION_ERROR_NAME;
            noError = false;
        }

        if (ideaText.Length <= 5)
        {
            text2.text = LanguageManager.Instance.currentLanguage.SUGGESTION_ERROR_IDEIA;
            noError = false;
        }

        if (!toggleCard.isOn)
        {
            noError = false;
            text3.text = LanguageManager.Instance.currentLanguage.SUGGESTION_ERROR_TOGGLE;
        }

        if (!toggleCard.isOn)
        {
            return;
        }

        if (!noError)
        {
            return;
        }

        string receiver = "suggestion@mail.example";

        // The subject joins today's date in MM/dd/yyyy form, the localized title and the name. The
        // body adds the idea, the terms text, and the device model and OS.
        string subject = MyEscapeURL(string.Empty + System.DateTime.Now.ToString("MM/dd/yyyy") + " | " + LanguageManager.Instance.currentLanguage.SUGGESTION_TITLE + ": " + nameText);
        string body = MyEscapeURL(LanguageManager.Instance.currentLanguage.SUGGESTION_IDEA + "\n\n" + ideaText + "\n\n________\n\n" + LanguageManager.Instance.currentLanguage.SUGGESTION_AGREE + ":\n\n" + LanguageManager.Instance.currentLanguage.SUGGESTION_TERMS_AND_CONDITIONS + "\n\n________\n\nPlease Do Not Modify This\n\nModel: " + SystemInfo.deviceModel + "\n\nOS: " + SystemInfo.operatingSystem + "\n\n________");

        // Both parts are escaped beforehand, so spaces and line breaks survive inside the mailto
        // address.
        Application.OpenURL("mailto:" + receiver + "?subject=" + subject + "&body=" + body);

        // Success here means only that the mail link was opened; both fields are then emptied for
        // the next entry.
        text3.text = "Success!";

        nameField.text = string.Empty;
        ideiaConfirmField.text = string.Empty;
    }


    private string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    public void SetPanel(string panelName)
    {
        // The panel name is ignored; this call only submits the form through Validate.
        Validate();
    }

    public void SetPanelAgree()
    {
        // While the toggle is off, its label adds the terms text after the agreement word; once it
        // is on, only the agreement word remains.
        if (!toggleCard.isOn)
        {
            toggleCard.GetComponentInChildren<Text>().text = LanguageManager.Instance.currentLanguage.SUGGESTION_AGREE + ":\n" + LanguageManager.Instance.currentLanguage.SUGGESTION_TERMS_AND_CONDITIONS;
        }
        else
        {
            toggleCard.GetComponentInChildren<Text>().text = LanguageManager.Instance.currentLanguage.SUGGESTION_AGREE;
        }
    }
}
