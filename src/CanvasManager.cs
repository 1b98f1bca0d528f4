using System.Collections;
using UnityEngine;
using UnityEngine.UI;

// Classe responsável por gerenciar os painéis e o maestro do GUI.
// Esta é a classe mais importante no gerenciador do Canvas.
public class CanvasManager : MonoBehaviour
{
    // Define a instancia atual do Canvas Manager.
    public static CanvasManager Instance = null;

    // Container da moldura que envolve os painéis.
    public GameObject frame;

    // Controlador do painel atual e do painel frontal.
    [HideInInspector]
    public GameObject currentPanel;
    [HideInInspector]
    public GameObject currentFrontPanel;
    [HideInInspector]
    public GameObject secondaryFrontPanel;
    [HideInInspector]
    public bool isReturn;

    // Armazena os paineis por qual passou.
    private ArrayList panelHistory;

    /// <summary>
    /// Only the first instance becomes the singleton. Later ones destroy just this component, not
    /// their GameObject.
    /// </summary>
    void Awake()
    {
        // Verifica se não existe um CanvasManager já funcionando na
        // cena e instancia.
        if (CanvasManager.Instance == null)
        {
            CanvasManager.Instance = this;
        }
        // Se já existe um CanvasManager, destrói este componente.
        else
        {
            Destroy(this);
        }
    }

    /// <summary>
    /// The history must exist before any panel is shown, because SetPanel adds to it.
    /// </summary>
    void Start()
    {
        // Inicializa as variáveis.
        panelHistory = new ArrayList();

        // Chama o painel Intro e inicializa o jogo.
        ShowIntro("PanelIntro");
    }

    void Update()
    {
        // On Android, Unity maps the system back button to Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ReturnToLastPanel();
        }
    }

    // Exibe a Intro de acordo com o nome passado.
    public void ShowIntro(string panelName)
    {
        // The intro is parented to the canvas root, not the frame, and is kept out of currentPanel
        // and the history.
        GameObject panel = Instantiate(GetPanelFromResources(panelName));
        panel.transform.SetParent(gameObject.transform, false);
        panel.name = panelName;
    }

    // Exibe um painel após remover os demais, de acordo com o nome passado.
    public void SetPanel(string panelName)
    {
        // Destrói o painel atual.
        if (currentPanel != null)
        {
            Destroy(currentPanel);
            currentPanel = null;
        }

        // Carrega o painel e o atribui ao painel atual.
        GameObject panel = Instantiate(GetPanelFromResources(panelName));
        panel.transform.SetParent(frame.transform, false);
        panel.name = panelName;
        currentPanel = panel;

        // When coming back, the panel is already the last history entry, so it is not added again.
        // The flag is cleared so the next normal change is recorded.
        if (!isReturn)
        {
            // Adiciona ao histórico.
            panelHistory.Add(panelName);
        }
        else
        {
            isReturn = false;
        }

        // The header reads currentPanel, so this must run after currentPanel is assigned.
        OnPanelChanged();
    }

    public void ReturnToLastPanel()
    {
        // Back closes the innermost layer first: the front panel, then the header menu, then the
        // surrender dialog, and only then the panel history.
        if (currentFrontPanel != null)
        {
            CloseFrontPanel();
        }
        else
        {
            if (HeaderManager.Instance.isOpen) {
                HeaderManager.Instance.ToggleMenu();
            }
            // While only the intro shows, there is no panel to go back from.
            else if (currentPanel == null)
            {
                return;
            }
            else if (currentPanel.name.Equals("PanelGame") && currentPanel.GetComponent<PanelGame>().surrenderIsOpen)
            {
                currentPanel.GetComponent<PanelGame>().CloseSurrender();
            }
            else
            {
                if (currentPanel.name.Equals("PanelHome"))
                {
                    Application.Quit();
                }
                // The first entry is never removed. For example, history [Home, Shop, Game]
                // becomes [Home, Shop], and Shop is loaded again.
                if (panelHistory.Count > 1)
                {
                    isReturn = true;
                    panelHistory.RemoveAt(panelHistory.Count - 1);
                    SetPanel(panelHistory[panelHistory.Count - 1] as string);
                }
            }
        }
    }

    public void OnPanelChanged()
    {
        HeaderManager.Instance.UpdateHeader();
    }

    public GameObject GetPanelFromResources(string panelName)
    {
        return Resources.Load("Prefabs/Panels/" + panelName) as GameObject;
    }

    public void OpenFrontPanel(string panelName)
    {
        GameObject panel = Instantiate(GetPanelFromResources(panelName));
        panel.transform.SetParent(gameObject.transform, false);
        panel.name = panelName;

        // Only two front panels are tracked. Opening one moves the current panel into the
        // secondary slot.
        if (currentFrontPanel != null) {
            secondaryFrontPanel = currentFrontPanel;
        }

        currentFrontPanel = panel;
    }

    public void CloseFrontPanel()
    {
        if (currentFrontPanel != null)
        {   
            DestroyGameObject(currentFrontPanel);
            currentFrontPanel = null;
            // Closing the top panel brings the secondary one back as current.
            if (secondaryFrontPanel != null) {
                currentFrontPanel = secondaryFrontPanel;
                secondaryFrontPanel = null;
            } 
        }
    }

    public void DestroyGameObject(GameObject target)
    {
        Destroy (target);
    }

    public void CloseFrontPanels() {
        if (currentFrontPanel != null)
        {   
            DestroyGameObject(currentFrontPanel);
            currentFrontPanel = null;
        }
        if (secondaryFrontPanel != null) {
            DestroyGameObject(secondaryFrontPanel);
            secondaryFrontPanel = null;
        }
    }

    /// <summary>
    /// The target must carry a CanvasGroup. The GameObject is activated and the group made visible
    /// and interactive.
    /// </summary>
    public void EnableCanvasGroup(GameObject target) {
        target.SetActive(true);
        CanvasGroup group = target.GetComponent<CanvasGroup> ();
        group.alpha = 1;
        group.interactable = true;
        group.blocksRaycasts = true;
        group.ignoreParentGroups = true;
    }

    public void DisableCanvasGroup(GameObject target) {
        target.SetActive(false);
        CanvasGroup group = target.GetComponent<CanvasGroup> ();
        group.alpha = 0;
        group.interactable = false;
        group.blocksRaycasts = false;
        group.ignoreParentGroups = false;
    }
}
