/*
 * Builds a fixed catalog of 57 cards when the component starts, each with a title and description
 * in three languages and a sprite loaded from Resources, and sorts them into shared static lists.
 * Other code reaches the catalog, the lists and this component through static fields, so all of
 * them stay null until Start has run. Two static lookups choose a card's title or description from
 * the current language prefix held by LanguageManager, and fall back to English. ShowCard and
 * ShowBlockedCard open a front panel through CanvasManager and fill it with those texts and the
 * sprite. The blocked variant also wires click handlers that remove themselves and then close the
 * panel or switch to the store.
 */
using TMPro;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Events;
using UnityEngine;
using System;
using Random = UnityEngine.Random;

/// <summary>
/// Start runs once, before this component's first frame, and it alone fills every static field
/// below, so readers must not touch them earlier.
/// </summary>
public class CardManager : MonoBehaviour
{ 
    /// <summary>
    /// Set to the most recently started CardManager, so with two in a scene the later one wins.
    /// </summary>
    public static CardManager instance;

    /// <summary>
    /// The array index and each card's own id are the same number for all 57 slots, which lets code
    /// index the array by id.
    /// </summary>
    public static Card[] cards;

    /// <summary>
    /// Untyped ArrayLists, so every read needs a cast to Card. Start replaces each list with a new
    /// one, which drops anything added before it ran.
    /// </summary>
    public static ArrayList basicCards;
    /// <summary>
    /// Created empty here and never filled in this file.
    /// </summary>
    public static ArrayList playerCards;
    public static ArrayList surrenderCards;
    public static ArrayList selectableCards;
    /// <summary>
    /// Also created empty here, like playerCards.
    /// </summary>
    public static ArrayList selectedCards;

    void Start()
    {
        instance = this;
        // The length must match the highest slot used, 56, plus one. A new card needs a larger
        // size, or the assignment throws IndexOutOfRangeException.
        cards = new Card[57];

        //Cards
        cards[0] = new Card(0, "1 DOSE", "1 SHOT", "1 MEDIDA", "Escolha alguém para beber 1 dose.", "Choose someone to drink a shot.", "Elija alguien para que beba 1 medida.", Resources.Load<Sprite>("Sprites/card1"), 3);
        // Each call passes the slot index first and 3 as the last argument for slots 0 to 40.
        // Sprites for these slots are named card followed by the slot plus one, so slot 1 loads
        // card2 and slot 40 loads card41.
        cards[1] = new Card(1, "2 DOSES", "2 SHOTS", "2 MEDIDAS", "Criando inimigos. Escolha alguém para beber 2 doses ou as divida.", "Making enemies. Choose someone to drink 2 shots or splits.", "Creando enemigos. Elija alguien para que beba 2 medidas o las divida.", Resources.Load<Sprite>("Sprites/card2"), 3);
        cards[2] = new Card(2, "3 DOSES", "3 SHOTS", "3 MEDIDAS", "Hora da Vingança. Escolha alguém para beber 3 doses ou as divida.", "Time for revenge. Choose someone to drink 3 shots or splits.", "Hora de la venganza. Elija alguien para que beba 3 medidas o las divida.", Resources.Load<Sprite>("Sprites/card3"), 3);
        cards[3] = new Card(3, "VOCÊ BEBE", "YOU DRINK", "USTED TOMA", "Boa gênio! Bebe 1 dose aí.", "Good one! Pour yourself a 1 shot.", "Sos un jenio! Toma 1 medida ahí.", Resources.Load<Sprite>("Sprites/card4"), 3);
        cards[4] = new Card(4, "CONTINÊNCIA", "SALUTE", "CONTINENCIA", "Rápido! Rápido! O último a bater continência deve beber 1 dose.", "Hurry! Hurry! The last to salute must drink 1 shot.", "Rápido! Rápido! La ultima persona que hacer un saludo militar debe tomar 1 medida.", Resources.Load<Sprite>("Sprites/card5"), 3);
        cards[5] = new Card(5, "BANHEIRO", "TOILET", "BAÑO", "Essa carta vale uma ida ao banheiro. Use-a com sabedoria.", "You can use this card to go to the toilet. Use it wisely", "Esta carta vale una ida al baño, Usarla com sabeduría!", Resources.Load<Sprite>("Sprites/card6"), 3);
        // The escaped quotes keep the example sequence inside one string. All three languages
        // share the same example text.
        cards[6] = new Card(6, "PI", "PI", "PI", "Troque números múltiplos ou que contenham 7 por PI, aquele que errar bebe uma dose. Ex.: \"1, 2, 3, 4, 5, 6, PI, 8 ... 13, PI, 15, 16, PI ...\"", "Players take turns counting numbers, instead of calling out 7 and its multiples, players must call “PI” instead. Whoever makes a mistake must drink a shot. Ex.: \"1, 2, 3, 4, 5, 6, PI, 8 ... 13, PI, 15, 16, PI ...\"", "Cambie los números que son múltiplos o que contienen 7 por PI, la persona que se equivoca beberá una medida. Ejemplo: \"1, 2, 3, 4, 5, 6, PI, 8 ... 13, PI, 15, 16, PI ...\"", Resources.Load<Sprite>("Sprites/card7"), 3);
        cards[7] = new Card(7, "REGRA", "RULES", "REGLA", "Esse é seu momento de soberania! Invente uma regra nova e aquele que não respeitá-la deve beber uma dose.", "This is your moment to rule! Create a new rule for this game and EVERY TIME a player disobeys it must drink a shot. Ex: you can’t say a certain word", "Este es tu momento de soberania! Usted manda! Invente una regla nueva y quien no la obedece devera beber una medida.", Resources.Load<Sprite>("Sprites/card8"), 3);
        cards[8] = new Card(8, "QUEIMA-REGRA", "RULE-FREE ZONE", "QUEMAR REGLA", "Queime uma regra inventada a qualquer momento.", "You can cancel a rule invented by someone at any time.", "Prenda Fuego una regla inventada em cualquier momento.", Resources.Load<Sprite>("Sprites/card9"), 3);
        cards[9] = new Card(9, "HISTÓRIA", "HISTORY", "HISTORIA", "Comece inventando uma história, o próximo deve repeti-la e complementá-la, continue fazendo até alguém errar, o felizardo deve beber uma dose.", "Begin by making up a 5-word story, the next person has to repeat it and carry it on. Continue until someone makes a mistake: the lucky one has to drink a shot.", "Empieze inventando una historia, el próximo devera repetirla y el próximo devera repetirla y completarla, continue haciendo esto, hasta que alguien se equivoque ahí esa persona bebe una medida.", Resources.Load<Sprite>("Sprites/card10"), 3);
        cards[10] = new Card(10, "HOMENS BEBEM", "THE BOYS DRINK", "HOMBRES TOMAN", "Bora beber uma dose rapaziada.", "Let’s pour a shot for the blokes.", "Ellos toman todos una medida.", Resources.Load<Sprite>("Sprites/card11"), 3);
        cards[11] = new Card(11, "ELAS BEBEM", "THE CHICKS DRINK", "MUJERES TOMAN", "Sem mimimi! Mulherada bebe uma dose.", "All the ladies drink a shot.", "Ahora ellas, sin lloras van todas a tomar una medida.", Resources.Load<Sprite>("Sprites/card12"), 3);
        cards[12] = new Card(12, "TODOS BEBEM", "EVERYONE DRINKS", "TODOS TOMAN", "Agora sim! Todo mundo bebendo uma dose.", "Now is the time! Everyone drinks a shot.", "Ahora sí! Todo el mundo a beber una!", Resources.Load<Sprite>("Sprites/card13"), 3);
        // Slot 13 is the first card that is selectable but not basic. basicCards stops at slot 12.
        cards[13] = new Card(13, "ANO NOVO", "NEW YEAR", "AÑO NUEVO", "Some os dois últimos dígitos do ano e beba esse número de doses.", "Add the last two digits of the year and drink that number of shots.", "Borre los dos ultimos dígitos del año y bebaese numero de medidas.", Resources.Load<Sprite>("Sprites/card14"), 3);
        cards[14] = new Card(14, "CARNAVAL", "CARNIVAL", "CARNAVAL", "Beba uma dose, tire a camisa e imite a globeleza.", "Drink a shot, take off your shirt and dance samba.", "Tome una medida, sacate la remera e imite a la \"globeleza\".", Resources.Load<Sprite>("Sprites/card15"), 3);
        cards[15] = new Card(15, "DIA DA MENTIRA", "APRIL FOOLS' DAY", "DIA DE LA MENTIRA", "A pessoa do seu lado esquerdo deve brincar de verdade ou consequência com você.", "Play truth or dare with the person on your left.", "La persona de su lado izquierdo devera jugar a verdad o consecuencia com usted.", Resources.Load<Sprite>("Sprites/card16"), 3);
        cards[16] = new Card(16, "ORGULHO GAY", "GAY PRIDE", "ORGULLO GAY", "Dê um selinho em uma pessoa do mesmo sexo ou beba 3 doses.", "Take a smooch at a person of the same sex or drink 3 shots.", "Dele un piquito a una persona del mismo sexo o tome 3 medidas.", Resources.Load<Sprite>("Sprites/card17"), 3);
        cards[17] = new Card(17, "FESTA JUNINA", "JUNE PARTY", "FIESTAS DE JUNIO", "Escolha um noivo(a) para beber 2 doses cada.", "Choose a groom (or bride) to drink 2 shots each.", "Elija um novio(a) para tomar 2 medidas cada uno.", Resources.Load<Sprite>("Sprites/card18"), 3);
        cards[18] = new Card(18, "DIA DO CÃO", "DOG DAY", "DIA DEL PERRO", "Foi o cão que botou pa nois beber. Todo mundo bebe 3 doses.", "The dog days are over! Everyone drinks 3 shots.", "Fue el perro que los puso a tomar! Todo el mundo toma 3 medidas.", Resources.Load<Sprite>("Sprites/card19"), 3);
        cards[19] = new Card(19, "DIA DO CEGO", "BLIND DAY", "DÍA DEL CIEGO", "Feche os olhos e sorteie mais uma carta, seus companheiros devem te dizer qual foi e você deve realizá-la. Só abra o olho após o próxima jogada.", "Close your eyes and choose another card, yours companions must tell you what was and you should do it. Only open your eyes on your next turn.", "Cierre los ojos y sorte más una carta, sus compañeros deveran decirle cual fue y usted devera ejecutarla. Solo abra los ojos despues de la próxima jugada.", Resources.Load<Sprite>("Sprites/card20"), 3);
        cards[20] = new Card(20, "NATAL", "CHRISTMAS", "NAVIDAD", "O mais gordo da mesa deve beber 3 doses.", "The biggest person in the table must drink 3 shots.", "El jugador más gordo devera tomar 3 medidas.", Resources.Load<Sprite>("Sprites/card21"), 3);
        cards[21] = new Card(21, "DIA DOS NAMORADOS", "VALENTINE'S DAY", "DIA DE LOS ENAMORADOS", "Todos os casais devem beber uma dose cada.", "All couples should drink 1 shot each.", "Todas las parejas deveran tomar 1 medida.", Resources.Load<Sprite>("Sprites/card22"), 3);
        cards[22] = new Card(22, "DIA DA RESSACA", "HANGOVER'S DAY", "DIA DE LA RESACA", "É amanhã. Todo mundo bebe 4 doses.", "It's tomorrow. Everyone drinks 4 shots.", "Es mañana! Todo el mundo toma 4 medidas.", Resources.Load<Sprite>("Sprites/card23"), 3);
        cards[23] = new Card(23, "DIA DO PALHAÇO", "CLOWN DAY", "DIA DEL PAYASO", "Conte uma piada. A cada pessoa que não rir, você bebe uma dose.", "Tell a joke. You drink 1 shot for every person who does not laugh.", "Cuente un chiste. Por cada person que no se rian usted debera tomar 1 medida.", Resources.Load<Sprite>("Sprites/card24"), 3);
        cards[24] = new Card(24, "DIA DO BEIJO", "KISS'S DAY", "DIA DEL BESO", "A cada selinho que você receber, você deve beber uma dose.", "You must drink 1 shot for every smooch that you receive.", "A cada piquito que usted reciba, tendra que beber 1 medida.", Resources.Load<Sprite>("Sprites/card25"), 3);
        cards[25] = new Card(25, "CANÇÃO", "SONG", "CANCIÓN", "Comece cantando uma música, o próximo deve continuar. Aquele que errar ou não souber deve beber uma dose.", "Start singing a song, the next player must continue it. The first one who miss or do not know the lyrics must drink a shot.", "Comienza cantando una música, el próximo deve continuar. Aquel que se equivoque o no sepa devera tomar 1 medida.", Resources.Load<Sprite>("Sprites/card26"), 3);
        cards[26] = new Card(26, "MÍMICA", "MIME", "MIMICA", "Faça uma mímica que represente algum filme. A cada pessoa que errar o palpite, você bebe uma dose.", "Make a mime representing a movie. For every person who doesn’t get it you drink 1 shot.", "Haja una mimica que represente alguna película. Por cada persona que se equivoque, usted toma 1 medida.", Resources.Load<Sprite>("Sprites/card27"), 3);
        cards[27] = new Card(27, "ESPELHO", "MIRROR", "ESPEJO", "Você escolhe uma pessoa e ela deverá beber o mesmo número de doses que você decidir beber.", "You choose a person and she must drink the same number of shots you decide to drink.", "Elija uma persona, esta devera tomar el mismonumero de medidas que usted decida beber.", Resources.Load<Sprite>("Sprites/card28"), 3);
        cards[28] = new Card(28, "ANIMAL", "ANIMAL", "ANIMAL", "Imite um animal durante 15 segundos. A cada pessoa que errar o palpite, você bebe uma dose.", "Mimic an animal during 15 seconds. For every person who doesn’t get it you drink 1 shot.", "Imite um animal por 15 segundos, por cada persona que se equivoque, usted bebera 1 medida.", Resources.Load<Sprite>("Sprites/card29"), 3);
        cards[29] = new Card(29, "ANJO", "ANGEL", "ÁNGEL", "Você acaba de ser agraciado com poderes divinos, você fica imune e não precisa beber durante 1 rodada.", "You have just been honored with divine powers, you become immune and do not need to drink for 1 round.", "Usted acaba de recibir poderes divinos. Permanece inmune y no precisa beber durante una vuelta.", Resources.Load<Sprite>("Sprites/card30"), 3);
        cards[30] = new Card(30, "BÊNÇÃO", "BLESSING", "BENDECIÓN", "Tem o poder divino que anula a Carta Maldição.", "It has the divine power that cancels the curse card.", "Anula la carta de la Maldición.", Resources.Load<Sprite>("Sprites/card31"), 3);
        cards[31] = new Card(31, "LUTO", "GRIEF", "LUTO", "A pessoa deverá ficar em silêncio durante 1 minuto, quem não cumprir deve bebe duas doses. Não vale falar e nem rir!", "Everybody must remain silent for one minute, those who do not comply must drink 2 shots. Players are not allowed to talk or laugh!", "La persona deberá estar em silencio durante 1 minuto, quien no cumpla bebe 2 medidas. No vale reir ni hablar!", Resources.Load<Sprite>("Sprites/card32"), 3);
        cards[32] = new Card(32, "MALDIÇÃO", "CURSE", "MALDICIÓN", "A pessoa amaldiçoada deverá beber em dobro durante 5 jogadas, após a maldição completa ela deverá passar para outra pessoa. A maldição pode ser quebrada somente com a carta Bênção.", "You are cursed! Cursed player must double-drink for 5 player turns. After finished, that player must curse someone else. The curse can only be removed with the blessing card.", "Debera tomar en doble durante 5 jugadas, despues puede passar la maldición outra persona. Esta solo sera quebrada con la carta de Bendición.", Resources.Load<Sprite>("Sprites/card33"), 3);
        cards[33] = new Card(33, "BODY SHOT", "BODY SHOT", "BODY SHOT", "Você deve beber uma dose em alguma parte do corpo da pessoa ao lado.", "You must perform a body-shot from a player next to you.", "Tome una medida en alguna parte del cuerpo de la persona de al lado.", Resources.Load<Sprite>("Sprites/card34"), 3);
        cards[34] = new Card(34, "SELINHO", "SMOOCH", "PIQUITO", "Escolha uma pessoa do seu lado e dê um selinho. Caso ele não aceite, vocês dois devem beber 3 doses cada.", "Choose a person next to you and give it a smooch. If it is not accepted, you two should drink 3 shots each.", "Elija 1 persona de su lado y dele 1 piquito. Si esa persona no quiere, los dos deben tomar 3 medidas.", Resources.Load<Sprite>("Sprites/card35"), 3);
        cards[35] = new Card(35, "STRIP", "STRIP", "STRIP", "Tire uma peça de roupa e beba uma dose.", "Take off a piece of clothing and drink 1 shot", "Saquese una prenda de ropa y tome 1 medidas.", Resources.Load<Sprite>("Sprites/card36"), 3);
        cards[36] = new Card(36, "LAP DANCE", "LAP DANCE", "LAP DANZA", "Beba duas doses e escolha alguém para você fazer o lap dance durante 30 segundos.", "Drink 2 shots and choose someone for you to lap dance for 30 seconds.", "Tome 2 medidas e elija alguien para hacer Lap Dance durante 30 segundos.", Resources.Load<Sprite>("Sprites/card37"), 3);
        cards[37] = new Card(37, "FACEBOOK", "FACEBOOK", "FACEBOOK", "Mude seu estado de relacionamento ou beba 2 doses.", "Change your relationship status or drink 2 shots.", "Cambie su estado de relacionamento o tome 2 medidas.", Resources.Load<Sprite>("Sprites/card38"), 3);
        cards[38] = new Card(38, "INSTAGRAM", "INSTAGRAM", "INSTAGRAM", "Poste uma foto do grupo com a #SuecaDrinkGame e a cada comentário \"Bebe aí\", você deve beber uma dose.", "Post a group photo with the #SuecaDrinkGame and for every \"drink it\" comment, you should drink a shot.", "Subir una foto de grupo con el #SuecaDrinkGame y cada comentario \"puede beber\", se debe beber una medida.", Resources.Load<Sprite>("Sprites/card39"), 3);
        cards[39] = new Card(39, "TWITTER", "TWITTER", "TWITTER", "Poste uma mensagem usando #SuecaDrinkGame ou beba 2 doses.", "Post a message using #SuecaDrinkGame drink or 2 shots.", "Envie una mensage usando #SuecaDrinkGame o tome 2 medidas.", Resources.Load<Sprite>("Sprites/card40"), 3);
        cards[40] = new Card(40, "GOOGLE +", "GOOGLE +", "GOOGLE +", "Se você for usuário beba 5 doses e pare de usar isso.", "If you are an active user drink 5 shots and stop using it.", "Si es usuario tome 5 medidas y pare de usar eso!", Resources.Load<Sprite>("Sprites/card41"), 3);
        // From here on the last argument is 2 instead of 3. Slots 41 to 44 repeat the same title
        // in every language and differ only in description, so only the id tells them apart.
        cards[41] = new Card(41, "O ARREGÃO", "CHICKEN OUT", "EL CAGÓN", "Você deve beber a quantidade de dose igual ao número de jogadores. Cagalhão.", "You must drink an amount of shots equal to the number of players. Wimp.", "Usted debe tomar la cantidade de medidas igual que el numero de jugadores. Pelotudo.", Resources.Load<Sprite>("Sprites/card42"), 2);
        cards[42] = new Card(42, "O ARREGÃO", "CHICKEN OUT", "EL CAGÓN", "O próximo jogador escolhe uma desafio para você. #mimimimi.", "The next player chooses a challenge for you. #blahblahblah.", "El próximo jugador elije um desafio para usted. #mimimimi.", Resources.Load<Sprite>("Sprites/card43"), 2);
        cards[43] = new Card(43, "O ARREGÃO", "CHICKEN OUT", "EL CAGÓN", "Junte o resto de todos os copos e beba. Uiiiiii, que nojinho.", "Mix up the residues of all the cups and drink. ICK.", "Junte el resto de todos los vasos y tome! Que Asco!", Resources.Load<Sprite>("Sprites/card44"), 2);
        cards[44] = new Card(44, "O ARREGÃO", "CHICKEN OUT", "EL CAGÓN", "Você deve beber 2 doses plantando bananeira e depois ir chorar no colo na mamãe.", "You must drink 2 shots while doing a  handstanding and then go cry for your mommy.", "Usted debe tomar 2 medidas platando bananeiras y despues ir a llorar em la falda de su mamá.", Resources.Load<Sprite>("Sprites/card45"), 2);
        // From slot 45 the sprite paths use sign names with a -8 suffix rather than the cardN
        // pattern. Resources.Load returns null for a path it can't find, and the card image would
        // then get no sprite.
        cards[45] = new Card(45, "LEÃO", "LEO", "LEO", "Para de ficar se exibindo e beba 1 dose aí vai.", "Stop showing off and drink 1 shot.", "Dejar de mostrarse y tomar 1 dosis.", Resources.Load<Sprite>("Sprites/Leao-8"), 2);
        cards[46] = new Card(46, "ARIES", "ARIES", "ARIES", "Olha o barraco! Beba 1 dose aí e fica de boa.", "Do not make a scene! drink 1 shot and stay cool.", "¡No hagas una escena! tomar 1 dosis y mantener la calma.", Resources.Load<Sprite>("Sprites/Aries-8"), 2);
        cards[47] = new Card(47, "LIBRA", "LIBRA", "LIBRA", "Beba aqui 1 dose pra poder te ajudar a decidir logo!.", "Here, drink 1 shot to help you decide soon!.", "Aquí, tomar 1 dosis para ayudar a decidir pronto!.", Resources.Load<Sprite>("Sprites/Libra-8"), 2);
        cards[48] = new Card(48, "PEIXES", "PISCES", "PISCIS", "Pare de viajar no(a) crush. Beba aqui 1 dose!.", "Stop trippin in the crush. Drink 1 shot.", "Deja de viajar en el(a) crush. ¡Toma aquí 1 dosis!.", Resources.Load<Sprite>("Sprites/Peixes-8"), 2);
        cards[49] = new Card(49, "VIRGEM", "VIRGO", "VIRGO", "Pare de ser certinha(o) beba aqui 1 dose e se joga!.", "Stop being a straight shooter, drink 1 shot and let’s make happen.", "¡Deja de ser una persona de fiar e beba aquí 1 dosis y se juega.", Resources.Load<Sprite>("Sprites/Virgem-8"), 2);
        cards[50] = new Card(50, "TOURO", "TAURUS", "TAURO", "Você não engana ninguém, bebe 1 dose aí para ficar mais “bêbado” então.", "You don’t fool anyone, drink 1 shot to get more drunk so.", "No engañas a nadie, beba 1 dosis para emborracharse más.", Resources.Load<Sprite>("Sprites/Touro-8"), 2);
        cards[51] = new Card(51, "CAPRICÓRNIO", "CAPRICORN", "CAPRICORNIO", "Procure seu coração no fundo do copo enquanto beba 1 dose.", "Search your heart in the bottom of the glass, in meanwhile, drink 1 shot.", "Busque su corazón en el fondo del tazo, mientras eso bebe 1 dosis.", Resources.Load<Sprite>("Sprites/Capricornio-8"), 2);
        cards[52] = new Card(52, "CÂNCER", "CANCER", "CÁNCER", "Aqui, beba 1 dose para você afogar suas mágoas.", "Here, drink 1 shot to drown your sorrows.", "Aquí, beba 1 dosis para ahogar sus penas.", Resources.Load<Sprite>("Sprites/Cancer-8"), 2);
        cards[53] = new Card(53, "ESCORPIÃO", "SCORPIO", "ESCORPIO", "Vamos sensualizar mais! Aproveita e baba 1 dose também.", "Let's sudece more! Enjoy and drink 1 shot.", "Vamos a seducir más! Disfruta y beba 1 dosis.", Resources.Load<Sprite>("Sprites/Escorpicao-8"), 2);
        cards[54] = new Card(54, "SAGITÁRIO", "SAGITTARIUS", "SAGITARIO", "Tudo tem limite! Menos a bebida, beba mais 1 dose aí!.", "Everything has a limit! Except for the booze, drink 1 more shot.", "¡Todo tiene un límite! Excepto por la bebida, beba 1 dosis a más.", Resources.Load<Sprite>("Sprites/Sagitario-8"), 2);
        cards[55] = new Card(55, "GÊMEOS", "GEMINI", "GÉMINIS", "Já que você é amigo de todo mundo, vamos beber mais 1 dose para comemorar!.", "Since you are friend of everyone, let's drink 1 shot to celebrate!.", "Ya que eres amigo de todos, vamos a beber 1 dosis para celebrar!.", Resources.Load<Sprite>("Sprites/Gemeos-8"), 2);
        cards[56] = new Card(56, "AQUÁRIO", "ARQUARIUS", "ACUARIO", "Já bebeu quase um aquário mesmo, o que é mais 1 dose?.", "Have you drank almost an aquarium yourself, what is 1 more shot?.", "¿Has bebido casi un acuario tú mismo, ¿qué es una dosis a más?.", Resources.Load<Sprite>("Sprites/Aquario-8"), 2);

        // Holds slots 0 to 12, which are 13 cards. All of them also appear in selectableCards.
        basicCards = new ArrayList();
        basicCards.Add(cards[0]);
        basicCards.Add(cards[1]);
        basicCards.Add(cards[2]);
        basicCards.Add(cards[3]);
        basicCards.Add(cards[4]);
        basicCards.Add(cards[5]);
        basicCards.Add(cards[6]);
        basicCards.Add(cards[7]);
        basicCards.Add(cards[8]);
        basicCards.Add(cards[9]);
        basicCards.Add(cards[10]);
        basicCards.Add(cards[11]);
        basicCards.Add(cards[12]);

        // Starts empty.
        playerCards = new ArrayList();

        // Holds slots 41 to 44, the four cards with the shared title. These are the only slots
        // that selectableCards leaves out.
        surrenderCards = new ArrayList();
        surrenderCards.Add(cards[41]);
        surrenderCards.Add(cards[42]);
        surrenderCards.Add(cards[43]);
        surrenderCards.Add(cards[44]);

        // Holds 53 cards: slots 0 to 40 in order, then slots 45 to 56. Slots 41 to 44 exist only
        // in surrenderCards.
        selectableCards = new ArrayList();
        selectableCards.Add(cards[0]);
        selectableCards.Add(cards[1]);
        selectableCards.Add(cards[2]);
        selectableCards.Add(cards[3]);
        selectableCards.Add(cards[4]);
        selectableCards.Add(cards[5]);
        selectableCards.Add(cards[6]);
        selectableCards.Add(cards[7]);
        selectableCards.Add(cards[8]);
        selectableCards.Add(cards[9]);
        selectableCards.Add(cards[10]);
        selectableCards.Add(cards[11]);
        selectableCards.Add(cards[12]);
        selectableCards.Add(cards[13]);
        selectableCards.Add(cards[14]);
        selectableCards.Add(cards[15]);
        selectableCards.Add(cards[16]);
        selectableCards.Add(cards[17]);
        selectableCards.Add(cards[18]);
        selectableCards.Add(cards[19]);
        selectableCards.Add(cards[20]);
        selectableCards.Add(cards[21]);
        selectableCards.Add(cards[22]);
        selectableCards.Add(cards[23]);
        selectableCards.Add(cards[24]);
        selectableCards.Add(cards[25]);
        selectableCards.Add(cards[26]);
        selectableCards.Add(cards[27]);
        selectableCards.Add(cards[28]);
        selectableCards.Add(cards[29]);
        selectableCards.Add(cards[30]);
        selectableCards.Add(cards[31]);
        selectableCards.Add(cards[32]);
        selectableCards.Add(cards[33]);
        selectableCards.Add(cards[34]);
        selectableCards.Add(cards[35]);
        selectableCards.Add(cards[36]);
        selectableCards.Add(cards[37]);
        selectableCards.Add(cards[38]);
        selectableCards.Add(cards[39]);
        selectableCards.Add(cards[40]);
        selectableCards.Add(cards[45]);
        selectableCards.Add(cards[46]);
        selectableCards.Add(cards[47]);
        selectableCards.Add(cards[48]);
        selectableCards.Add(cards[49]);
        selectableCards.Add(cards[50]);
        selectableCards.Add(cards[51]);
        selectableCards.Add(cards[52]);
        selectableCards.Add(cards[53]);
        selectableCards.Add(cards[54]);
        selectableCards.Add(cards[55]);
        selectableCards.Add(cards[56]);

        // Starts empty.
        selectedCards = new ArrayList();
    }

    /// <summary>
    /// Reads LanguageManager.Instance on every call, so that instance and its current language must
    /// already be set. The match is exact and case-sensitive: prefix "ES" returns name_es, while
    /// "es" or "FR" fall to the default and return name_en.
    /// </summary>
    public static string GetCardNameLanguage(Card card)
    {
        switch (LanguageManager.Instance.currentLanguage.prefix)
        {
            case "BR": return card.name_br;
            case "EN": return card.name_en;
            case "ES": return card.name_es;
            default: return card.name_en;
        }
    }

    /// <summary>
    /// Uses the same prefix mapping as the title lookup. A new language needs a case added in both
    /// switches, or its descriptions fall back to English while its titles don't, or the other way
    /// round.
    /// </summary>
    public static string GetCardDescriptionLanguage(Card card)
    {
        switch (LanguageManager.Instance.currentLanguage.prefix)
        {
            case "BR": return card.description_br;
            case "EN": return card.description_en;
            case "ES": return card.description_es;
            default: return card.description_en;
        }
    }

    /// <summary>
    /// Opens the panel first and only then reads currentFrontPanel. That order is what makes the
    /// lookups below land on PanelCard instead of whatever panel was in front before.
    /// Transform.Find without a slash searches direct children only. The panel needs a child named
    /// Card, and Card needs children named exactly Card Title, Card Description and Card Image; a
    /// missing name gives null and a NullReferenceException.
    /// </summary>
    public void ShowCard(Card card)
    {
        CanvasManager.Instance.OpenFrontPanel("PanelCard");

        GameObject cardObject = CanvasManager.Instance.currentFrontPanel.transform.Find("Card").gameObject;
        cardObject.transform.Find("Card Title").GetComponent<TextMeshProUGUI>().text = GetCardNameLanguage(card);
        cardObject.transform.Find("Card Description").GetComponent<TextMeshProUGUI>().text = GetCardDescriptionLanguage(card);
        // Copies the card's sprite reference. A null sprite leaves the Image without a sprite.
        cardObject.transform.Find("Card Image").GetComponent<Image>().sprite = card.sprite;
    }

    /// <summary>
    /// Fills the store card panel like ShowCard does, then labels the store button and attaches one
    /// handler to the card and one to the button.
    /// </summary>
    public void ShowBlockedCard(Card card)
    {
        CanvasManager.Instance.OpenFrontPanel("PanelCardStore");

        GameObject cardObject = CanvasManager.Instance.currentFrontPanel.transform.Find("Card").gameObject;
        // Looked up as a sibling of Card under the panel, not inside it.
        GameObject button = CanvasManager.Instance.currentFrontPanel.transform.Find("Button Card Store").gameObject;

        cardObject.transform.Find("Card Title").GetComponent<TextMeshProUGUI>().text = GetCardNameLanguage(card);
        cardObject.transform.Find("Card Description").GetComponent<TextMeshProUGUI>().text = GetCardDescriptionLanguage(card);
        cardObject.transform.Find("Card Image").GetComponent<Image>().sprite = card.sprite;
        // The button's Text child shows the store title of the current language.
        button.transform.Find("Text").GetComponent<TextMeshProUGUI>().text = LanguageManager.Instance.currentLanguage.PANEL_STORE_TITLE;

        // AddListener adds to the existing handlers, so each call to this method would stack
        // another handler on the same buttons. Each handler first clears runtime listeners from
        // both buttons, so a later call starts clean. RemoveAllListeners keeps handlers set in the
        // Inspector. Tapping the card closes only the front panel.
        cardObject.GetComponent<Button>().onClick.AddListener(() => { 
            cardObject.GetComponent<Button>().onClick.RemoveAllListeners();
            button.GetComponent<Button>().onClick.RemoveAllListeners();
            CanvasManager.Instance.CloseFrontPanel();
        });

        // The store button clears the same listeners, then calls CloseFrontPanels before SetPanel
        // switches to PanelStore. The card tap uses CloseFrontPanel instead.
        button.GetComponent<Button>().onClick.AddListener(() => {
            cardObject.GetComponent<Button>().onClick.RemoveAllListeners();
            button.GetComponent<Button>().onClick.RemoveAllListeners();
            CanvasManager.Instance.CloseFrontPanels();
            CanvasManager.Instance.SetPanel("PanelStore");
        });
    }

    /*
     * Função para print com os IDs de todas as cartas
     */
    private void PrintCardsIDs()
    {
        string allCardsIDs = "ID das Cartas:\n";

        // Walks all 57 slots, so it must run after Start. Before Start, cards is null and reading
        // Length throws.
        for (int i = 0; i < cards.Length; i++)
        {
            Card card = cards[i];
            // Each card adds one line of id and Portuguese title, such as "0 - 1 DOSE" for slot 0.
            // The ids run from 0 to 56 in array order.
            allCardsIDs += card.id + " - " + card.name_br + "\n";
        }

        Debug.Log(allCardsIDs);
    }

}
