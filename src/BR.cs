/*
 * Fills every text property of Language with Brazilian Portuguese strings in its constructor and
 * tags them with the code "BR". The values are plain literals, set once when the object is built.
 * EN and ES assign the same properties in the same groups, so a text added to Language needs a
 * value in all three classes, or it stays null there.
 */
using UnityEngine;

public class BR : Language
{
    public BR()
    {
        // "BR" is the code written to the save file and handed back to SetLanguage on load. It
        // also equals the default language in SDKGData, so a fresh save names this language.
        prefix = "BR";
        //Suggestion Panel
        SUGGESTION_TITLE = "Envie sua regra";
        SUGGESTION_TEXT_NAME = "Título da Carta";
        SUGGESTION_TEXT_EMAIL = "E-mail";
        SUGGESTION_IDEA = "Descrição da Carta";
        SUGGESTION_AGREE = "Concordo com os termos e condições";
        SUGGESTION_BUTTON = "Enviar";

        SUGGESTION_TERMS_AND_CONDITIONS_TITLE = "Termos e Condições";
        // The pieces are joined with + and no separator. Each "\n" ends a line and starts the next
        // list item, and the offer of 05 codes for 30 days is fixed text.
        SUGGESTION_TERMS_AND_CONDITIONS = "Sua ideia para carta será avaliada pelos desenvolvedores e caso ela seja selecionada você concorda em ceder os direitos autorias para a Sueca Drink Game, em troca você terá direto a:\n" +
                                            "- 05 códigos promocionais para receber sua carta gratuitamente com um prazo de utilização de 30 dias;\n" +
                                            "- Crédito com seu nome na carta;\n" +
                                            "- Dar uma zuada nos seus amigos.";
        SUGGESTION_TERMS_AND_CONDITIONS_BUTTON = "Voltar";

        // These messages state the limits of more than 3 and more than 6 characters only as text.
        // EN and ES repeat the same numbers in their own messages.
        SUGGESTION_ERROR_NAME = "Título deve conter mais de 3 caracteres.";
        SUGGESTION_ERROR_IDEIA = "Descrição deve conter mais de 6 caracteres.";
        SUGGESTION_ERROR_TOGGLE = "Necessário aceitar os termos.";

        //Term of Use Panel
        TERM_OF_USE_TITLE = "TERMO DE USO";
        // Adjacent fragments are joined as they are, so the space between two sentences must sit
        // inside a fragment, at the end of one or the start of the next.
        TERM_OF_USE_TEXT = "Antes de começar a zueira, se você está usando este aplicativo significa que você tem idade legal para beber. " +
                                        "Você entende que Sueca Drink Game é um aplicativo somente para entretenimento, então use por sua conta em risco." +
                                        " Por favor, use o bom senso e beba responsavelmente.";
        TERM_OF_USE_BUTTON = "EU CONCORDO";

        //Home Panel
        PANEL_HOME_BUTTON_START = "Iniciar";
        PANEL_HOME_BUTTON_RULES = "Regras";
        PANEL_HOME_BUTTON_STORE = "Loja";
        PANEL_HOME_BUTTON_RECIPES = "Receitas";

        // Basic Panel
        PANEL_BASIC_TITLE = "Básico";
        PANEL_BASIC_BUTTON_START = "Iniciar";

        //MyGame Panel - Empty
        PANEL_MYGAME_EMPTY_TITLE = "Meu Jogo";
        // The embedded "\n" splits this label over two lines wherever it is shown.
        PANEL_MYGAME_EMPTY_TEXT = "Adicione\nsuas cartas";
        PANEL_MYGAME_EMPTY_BUTTON_ADD = "Adicionar";

        //MyGame Panel
        PANEL_MYGAME_TITLE = "Meu Jogo";
        PANEL_MYGAME_BUTTON_EDIT = "Editar";
        PANEL_MYGAME_BUTTON_START = "Iniciar";

        //Edit Panel
        PANEL_EDIT_BUTTON_ALL = "Todas";
        PANEL_EDIT_BUTTON_NONE = "Nenhuma";

        //Surrender Panel
        PANEL_SURRENDER_TITLE = "Vai amarelar?";
        // The text ends with a yes-or-no question, which the two button labels below answer.
        PANEL_SURRENDER_TEXT = "Opa! É assim que descobrimos quem é o fraco do grupo. Se você decidir continuar com isso, nós seremos obrigado a gerar uma punição para você. É isso que você deseja?";
        PANEL_SURRENDER_BUTTON_YES = "Sim";
        PANEL_SURRENDER_BUTTON_NO = "Não";

        //Rules Panel
        PANEL_RULES_TITLE = "Regras";
        // The count of 13 basic cards is written into the string and is not taken from the deck.
        // It stays the same if the basic deck changes size.
        PANEL_RULES_TEXT = "As regras do jogo são muito simples, o jogo acontece no sentido horário, a não ser que você seja do contra. " +
                            "Não é permitido deixar o jogo em nenhum momento, nem para ir ao banheiro, exceto se você possuir uma carta Banheiro. " +
                            "Um jogador aleatório começa por tirar uma carta do baralho, cada carta tem um significado e uma ação diferente, ao total são 13 cartas, que formam o baralho básico. " +
                            "Você também pode personalizar seu próprio baralho, usando as cartas básicas e outras adquiridas na loja. " +
                            "Ao virar a carta, o jogador deverá cumprir a ação escrita nela.";

        //Store Panel
        PANEL_STORE_TITLE = "Loja";
        PANEL_STORE_ADS = "REMOVA O ANÚNICIO DE GRAÇA!";
        PANEL_STORE_COMBO = "Leve 4, pague 3.";
        PANEL_STORE_SHARE = "Leve 4, compartilhe 1.";
        PANEL_STORE_CARD = "Carta";
        PANEL_STORE_BUY = "Comprar";
        PANEL_STORE_BOUGHT = "Comprado";

        //Recipes Panel
        PANEL_RECIPES_TITLE = "Receitas";
        PANEL_RECIPES_TEXT_LOADING = "Carregando, por favor aguarde...";

        //About Panel
        PANEL_ABOUT_TITLE = "Sobre";
        // This text ends with a colon that leads into PANEL_ABOUT_TEXT_2, which holds the motto,
        // so the three about strings read as one sequence.
        PANEL_ABOUT_TEXT_1 = "Sueca Drink Game é um jogo de cartas que pode ser jogado com bebidas alcoólicas, ou não. " +
                                "Tem como objetivo principal divertir a galera, proporcionando momentos únicos e imensa diversão com os amigos. Mas lembre-se do nosso lema:";
        // The quotation marks are escaped with backslashes so they appear as part of the motto.
        PANEL_ABOUT_TEXT_2 = "\"Aconteceu durante a Sueca, fica na Sueca.\"";
        PANEL_ABOUT_TEXT_3 = "Caso você não saiba qual bebida usar durante uma partida, acesse a aba de receitas, temos diversos vídeos ensinando a você criar bebidas diversificadas e já na quantidade certa para grupo.";

        //Menu Navigation Panel
        PANEL_MENU_BUTTON_HOME = "Tela Inicial";
        PANEL_MENU_BUTTON_START = "Iniciar";
        PANEL_MENU_BUTTON_ABOUT = "Sobre";
        PANEL_MENU_BUTTON_RULES = "Regras";
        PANEL_MENU_BUTTON_STORE = "Loja";
        PANEL_MENU_BUTTON_RECIPES = "Receitas";
        PANEL_MENU_BUTTON_BACK = "Voltar";
    }
}
