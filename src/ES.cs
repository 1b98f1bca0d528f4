/*
 * Provides the Spanish text for each property of Language through its constructor, tagged "ES".
 * Groups and property names match BR and EN one to one, but some strings differ in length and
 * content. The surrender text has no closing question, and the rules text adds a sentence about
 * giving up. Long texts are built by joining literals with +.
 */
using UnityEngine;

public class ES : Language
{
    public ES()
    {
        // "ES" is stored as the saved language and read back on load. Changing it would stop saves
        // holding "ES" from naming this language.
        prefix = "ES";
        //Suggestion Panel
        SUGGESTION_TITLE = "Envíe su regla";
        SUGGESTION_TEXT_NAME = "Título de lo naipe";
        SUGGESTION_TEXT_EMAIL = "E-mail";
        SUGGESTION_IDEA = "Descripción de lo naipe";
        SUGGESTION_AGREE = "Estoy de acuerdo con los términos y condiciones";
        SUGGESTION_BUTTON = "Enviar";

        SUGGESTION_TERMS_AND_CONDITIONS_TITLE = "Términos y Condiciones";
        // Each line after a "\n" begins with "- ", one per reward item.
        SUGGESTION_TERMS_AND_CONDITIONS = "Su idea de la naipe será evaluado por los desarrolladores y si se selecciona, usted esta de acuerdo en asignar los derechos de autor para Sueca Drink Game, " +
                                            "a cambio obtendrá:\n" +
                                            "- 05 cupón de rescate gratuita su naipe, en un período de 30 dias;\n" +
                                            "- Crédito con su nombre en la naipe;\n" +
                                            "- Burlarse de sus amigos.";
        SUGGESTION_TERMS_AND_CONDITIONS_BUTTON = "Retorno";

        // These are the same 3- and 6-character limits as in BR and EN, given only as text.
        SUGGESTION_ERROR_NAME = "Título debe contener más de 3 caracteres.";
        SUGGESTION_ERROR_IDEIA = "Descripción debe contener más de 6 caracteres";
        SUGGESTION_ERROR_TOGGLE = "Necesarias para aceptar los términos.";

        //Term of Use Panel
        TERM_OF_USE_TITLE = "CONDICIONES DE USO";
        // Sentence breaks rely on the trailing space inside each fragment, because + adds none.
        TERM_OF_USE_TEXT = "Antes de comenzar a jugar, si usted está usando esta aplicación significa que tiene la edad legal para beber. " +
                                        "Usted entiende que Sueca Drink Game es una aplicación para el entretenimiento, por lo que utiliza por su cuenta y riesgo. " +
                                        "Por favor, utilice el buen juicio y beber con responsabilidad.";
        TERM_OF_USE_BUTTON = "ESTOY DE ACUERDO";

        //Home Panel
        PANEL_HOME_BUTTON_START = "Inicio";
        PANEL_HOME_BUTTON_RULES = "Reglas";
        PANEL_HOME_BUTTON_STORE = "Tienda";
        PANEL_HOME_BUTTON_RECIPES = "Recetas";

        // Basic Panel
        PANEL_BASIC_TITLE = "Básico";
        PANEL_BASIC_BUTTON_START = "Inicio";

        //MyGame Panel - Empty
        PANEL_MYGAME_EMPTY_TITLE = "Mi Juego";
        // The "\n" breaks the label into two lines.
        PANEL_MYGAME_EMPTY_TEXT = "Adicionar\nsus cartas";
        PANEL_MYGAME_EMPTY_BUTTON_ADD = "Adicionar";

        //MyGame Panel
        PANEL_MYGAME_TITLE = "Mi Juego";
        PANEL_MYGAME_BUTTON_EDIT = "Editar";
        PANEL_MYGAME_BUTTON_START = "Inicio";

        //Edit Panel
        PANEL_EDIT_BUTTON_ALL = "Todos";
        PANEL_EDIT_BUTTON_NONE = "Ninguna";

        //Surrender Panel
        PANEL_SURRENDER_TITLE = "Vas echar para atrás?";
        // This is a single sentence, shorter than the BR and EN versions, so the panel shows less
        // text above its yes and no buttons.
        PANEL_SURRENDER_TEXT = "Epa! Así descubrimos quien es el mas cagón del grupo.";
        PANEL_SURRENDER_BUTTON_YES = "Sí";
        PANEL_SURRENDER_BUTTON_NO = "No";

        //Rules Panel
        PANEL_RULES_TITLE = "Reglas";
        // Five fragments are joined with +. The final sentence, about pressing the button when
        // giving up, exists only in this language, and the count of 13 cards is literal text.
        PANEL_RULES_TEXT = "Las reglas son muy simples, el juego se desenrola en sentido horário a no ser que quieras ir en contra. " +
                            "No es permitido abandonar el juego en ningun momento, ní para ir al baño. Solo si tienes la carta del baño. " +
                            "Un jugador aleatorio (cualquiera) empieza tirando una carta del mazo, cada carta tiene un significado y una acción diferente, en total son 13 cartas que forman el mazo basico. " +
                            "Usted tambiem puede personalizar su próprio mazo usando las cartas básicas o comprando otras cartas em la tienda. " +
                            "A dar vuelta uma carta, el jugador deverá cumplir la acción que esta escrita en ella. En caso de desistir el boton devera ser apretado, el la sanción cumplida.";

        //Store Panel
        PANEL_STORE_TITLE = "Tienda";
        PANEL_STORE_ADS = "REMOVA EL ANUNCIO DE GRACIA!";
        PANEL_STORE_COMBO = "Lleve 4, Pague 3.";
        PANEL_STORE_SHARE = "Lleve 4, comparta 1.";
        PANEL_STORE_CARD = "Carta";
        PANEL_STORE_BUY = "Comprar";
        PANEL_STORE_BOUGHT = "Comprado";

        //Recipes Panel
        PANEL_RECIPES_TITLE = "Recetas";
        PANEL_RECIPES_TEXT_LOADING = "Cargando por favor esperar...";

        //About Panel
        PANEL_ABOUT_TITLE = "SOBRE";
        PANEL_ABOUT_TEXT_1 = "La Sueca Drink Game es un juego de cartas que puede ser jugado com bebidas alcoholicas, o no. El objetivo principal es que todos se diviertan, " +
                                "aunque siempre debe recordar nuestro lema:";
        PANEL_ABOUT_TEXT_2 = "\"Paso em la Sueca, quedo en la Sueca.\"";
        // The first fragment ends with two spaces before the join, so two spaces appear between
        // its last word and the next.
        PANEL_ABOUT_TEXT_3 = "En el caso que no sepas que bebida usar en el juego, entra en nuestro canal de youtube, donde hay una gran variedad de vídeos enseñandote  " +
                                "a crear diferentes bebidas y en cantidades adecuadas para cada grupo.";

        //Menu Navigation Panel
        PANEL_MENU_BUTTON_HOME = "Inicio";
        // The menu start label differs from the home start label "Inicio". This is possible
        // because each label has its own property.
        PANEL_MENU_BUTTON_START = "Comienzar";
        PANEL_MENU_BUTTON_ABOUT = "Acerca";
        PANEL_MENU_BUTTON_RULES = "Reglas";
        PANEL_MENU_BUTTON_STORE = "Tienda";
        PANEL_MENU_BUTTON_RECIPES = "RecetaS";
        PANEL_MENU_BUTTON_BACK = "Volver";
    }
}
