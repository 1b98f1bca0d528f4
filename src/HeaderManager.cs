/*
 * Drives the header bar above the panels. Awake keeps a single Instance, Start caches the
 * animators, and ToggleMenu opens or closes the menu through animator triggers while tracking
 * isOpen. After each toggle, and whenever CanvasManager reports a panel change, UpdateHeader shows
 * or hides the back, chicken and menu buttons from the name of
 * CanvasManager.Instance.currentPanel, so that panel must exist before it runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeaderManager : MonoBehaviour {
    public static HeaderManager Instance = null;

    public GameObject panelMenu;
    public GameObject barraMenu;
    public GameObject buttonBack;
    public GameObject buttonChicken;
    public GameObject buttonMenu;

    public Animator panelMenuAnimator;
    public Animator buttonMenuAnimator;

    public bool isOpen = false;

    void Awake()
    {
        // Verifica se não existe um HeaderManager já funcionando na
        // cena e instancia.
        if (HeaderManager.Instance == null)
        {
            HeaderManager.Instance = this;
        }
        // Se já existe um HeaderManager, destrói este componente.
        else
        {
            Destroy(this);
        }
    }

    void Start()
    {
        panelMenuAnimator = panelMenu.gameObject.GetComponent<Animator>();
        buttonMenuAnimator = buttonMenu.gameObject.GetComponent<Animator>();
    }

    public void ToggleMenu()
    {

        if (!isOpen)
        {
            this.openMenu();
        }
        else
        {
            this.closeMenu();
        }
        
        UpdateHeader();
    }

    /// <summary>
    /// The checks run in order and later ones win: the back button is first set from PanelHome,
    /// then hidden while the menu is open and on PanelTermOfUse. For example, PanelGame with the
    /// menu open shows the chicken button but no back button.
    /// </summary>
    public void UpdateHeader()
    {
        if (CanvasManager.Instance.currentPanel.name.Equals("PanelGame"))
        {
            buttonChicken.SetActive(true);
        }
        else
        {
            buttonChicken.SetActive(false);
        }
        
        if (CanvasManager.Instance.currentPanel.name.Equals("PanelHome"))
        {
            SetBackButtonVisibility(false);
        }
        else
        {
            SetBackButtonVisibility(true);
        }

        if (this.isOpen) {
            SetBackButtonVisibility(false);
        }

        if (CanvasManager.Instance.currentPanel.name.Equals("PanelTermOfUse"))
        {
            SetBackButtonVisibility(false);
            buttonMenu.SetActive(false);
            barraMenu.SetActive(false);

        }
        else
        {
            buttonMenu.SetActive(true);
            barraMenu.SetActive(true);
        }
        
    }

    private void openMenu() {
        panelMenuAnimator.SetTrigger("Show");
        buttonMenuAnimator.SetTrigger("Up");
        this.isOpen = true;
        // Language is reapplied on every open.
        panelMenu.GetComponent<PanelMenu>().ApplyLanguage();
    }

    private void closeMenu() {
        panelMenuAnimator.SetTrigger("Hide");
        buttonMenuAnimator.SetTrigger("Down");
        this.isOpen = false;
        
    }

    public void SetBackButtonVisibility(bool state) {
        buttonBack.SetActive(state);
    }

}
