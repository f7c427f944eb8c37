/*
 * Builds a one-time table that maps English source phrases to the Spanish text shown on screen, in
 * the same form as the English table: a static constructor fills a local dictionary and assigns it
 * to a public static field at the end. The keys are the lookup identifiers, and the values carry
 * each language's own line breaks and punctuation. Several values add, drop or move \n breaks
 * compared with the English values for the same key, so layout is decided per language in the
 * value.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// Has no instance state and is used only through SpanishStrings.dictionary. It mirrors the English
/// table's structure, so switching language means reading a different static field with the same
/// keys.
/// </summary>
public class SpanishStrings
{
    /// <summary>
    /// Keyed by English phrases with an ordinal, case-sensitive comparer, so a key must match
    /// exactly, including doubled spaces and embedded \n. An absent key throws KeyNotFoundException
    /// with the indexer, and TryGetValue reports false.
    /// </summary>
    public static Dictionary<string, string> dictionary;
    /// <summary>
    /// Runs once, before first use of the type. A duplicate key makes Add throw, and the whole type
    /// then fails to initialize instead of holding a partial table.
    /// </summary>
    static SpanishStrings()
    {
        // Kept local until every Add has run, so the public field is either null or the finished
        // table, never a partial one.
        Dictionary<string, string> od = new Dictionary<string, string>();
        // Each entry keeps the English key and supplies Spanish text. A missing or misspelled key
        // here fails the lookup, rather than showing English instead.
        od.Add("Custom cursor", "Cursor personalizado");
        od.Add("Window mode", "Ventana del modo");
        od.Add("Full screen mode", "Modo de pantalla completa");
        od.Add("Options", "Opciones");
        // The value places a \n at a different point than the English value for the same key, so
        // the Spanish line breaks follow the length of the Spanish words.
        od.Add("Do you really want to leave the game?", "¿Estás seguro que deseas \nabandonar el juego?");
        // A single word is hyphenated and split across two lines with \n, so the two halves always
        // appear on separate lines.
        od.Add("Coming soon", "Próxi-\nmamente");
        // Three lines in the value, separated by two \n characters. The key is the English
        // sentence on one line.
        od.Add("Are you sure you want to start a new game? The game progress will be lost!", "¿Seguro que deseas comenzar una\nnueva partida?\nSe perderá el progreso del juego.");
        // The key's single ellipsis character must be passed exactly for this lookup to succeed.
        // The value keeps the same character.
        od.Add("Do you want to unlock the bonus level for… ?", "¿Quieres desbloquear el nivel\nde bonus de …?");
        od.Add("Do you want to unlock all bonus levels for… ?", "¿Quieres desbloquear todos los niveles\nde bonus de …?");
        od.Add("Restore", "Restablecer");
        od.Add("Cancel", "Cancelar");
        od.Add("Score", "Resultado");
        od.Add("Are you sure?", "¿Estás seguro?");
        od.Add("Really?", "¿En serio?");
        // The key contains a \n, so callers must pass it with that newline. The value is split
        // into three lines.
        od.Add("You must gather more energy.\nDo you want to buy it?", "Usted no tiene suficientes\nenergía mágica.\nDesea comprar?");
        //credits
        od.Add("Programmers", "Los programadores");
        od.Add("Pavel Orlin", "Pavel Orlin");
        od.Add("Roman Orlin", "Roman Orlin");
        od.Add("Gleb Tamarin", "Gleb Tamarin");
        od.Add("Ilya Vorsin", "Ilya Vorsin");
        od.Add("Vera Lomova", "Vera Lomova");
        od.Add("Olga Fedina", "Olga Fedina");
        od.Add("Egor Rudin", "Egor Rudin");
        // Names that sit in other sections of the English table are grouped here. As long as each
        // key appears once, where it is added makes no difference.
        od.Add("Kirill Savin", "Kirill Savin");
        od.Add("Shop", "Tienda");
        od.Add("Collections", "Colecciones");
        od.Add("Achievements", "Logros");
        //main menu
        od.Add("Back", "Atras");
        od.Add("New game", "Nueva partida");
        od.Add("Continue", "Continuar");
        // The Spanish value adds a \n that the English value lacks, which again shows that breaks
        // are chosen per language in the value and never in the key.
        od.Add("Buy full version", "Comprar \n version completa");
        od.Add("Extras", "Extras");
        od.Add("Options/Settings", "Opciones/configuracion");
        od.Add("Credits", "Creditos");
        od.Add("Help/Contols", "Ayuda/controles");
        od.Add("Options/Preferences", "Opciones/preferencias");
        od.Add("Play", "Jugar");
        od.Add("Scores/Awards", "Puntuacion/premios");
        od.Add("OpenFeint/game center", "OpenFeint/centro de juegos");
        od.Add("subscribe", "suscribir");
        od.Add("invite a friend", "Invitar a un amigo");
        od.Add("more games", "Mas juegos");
        od.Add("Facebook/Twitter", "Facebook/Twitter");
        //level menu
        od.Add("not enough magic energy", "no hay suficiente energia magica");
        // Lowercase key, as in the English table. A capitalized "Yes" would not find it under the
        // case-sensitive comparer.
        od.Add("yes", "si");
        od.Add("no", "no");
        od.Add("replay", "jugar de nuevo");
        od.Add("back to level select", "volver a seleccion de nivel");
        od.Add("Sound on/off", "Sonido on/off");
        od.Add("Music on/off", "Musica on/off");
        od.Add("Dalvetra newsletter", "Boletin de Dalvetra");
        od.Add("Rate the game", "Puntuar el juego");
        //shop
        od.Add("buy", "comprar");
        od.Add("Purchases are automatically added to the account used to buy them.", "Las compras se anaden automaticamente a la cuenta usada para comprarlas.");
        //store
        od.Add("Bonus", "Bonificacion");
        //bonus screen
        od.Add("Close", "Cerrar");
        od.Add("Skip", "Saltar");
        //wi fi
        od.Add("External data downloading via wi-fi", "Descargando datos externos mediante wi-fi");
        od.Add("Download now", "Descargar ahora");
        od.Add("Download later", "Descargar mas tarde");
        od.Add("Rate the app", "Evalua esta aplicacion");
        od.Add("Rate it now", "?Evalualo ahora!");
        od.Add("Remind me later", "Recordar mas tarde");
        od.Add("Confirm Your In-App Purchase", "Confirma tu compra a traves de la aplicacion");
        // Both this key and "Cancel" map to the same Spanish word. Two distinct keys may share a
        // value, because only keys must be unique.
        od.Add("Сancel", "Cancelar");
        od.Add("Ok", "Aceptar");
        //credits
        od.Add("Dalvetra Entertainment, Inc.:", "Dalvetra Entertainment, Inc.:");
        // Several Spanish credit titles end with separators such as " -" or ":" that the English
        // values lack, so this punctuation is shown exactly as stored.
        od.Add("General Producer", "Productor general -");
        od.Add("Boris Lanin", "Boris Lanin");
        od.Add("Art-Producer", "Productor artistico:");
        od.Add("Stepan Kulik", "Stepan Kulik");
        od.Add("Co-producer", "Coproductor:");
        od.Add("Timur Belov", "Timur Belov");
        // The value differs from the key, so the key only identifies this credits heading and is
        // never shown itself.
        od.Add("Steel Steed:", "Blue Harbor:");
        od.Add("Game Director", "Director del juego -");
        od.Add("Artem Zorin", "Artem Zorin");
        od.Add("Game Design", "Diseno del juego -");
        od.Add("Lead Artist", "Director artistico -");
        od.Add("Lev Gromov", "Lev Gromov");
        od.Add("Artists", "Artistas -");
        // Name values in this group end with a comma or a period, so the punctuation is stored in
        // the value itself.
        od.Add("Fedor Lyubin", "Fedor Lyubin,");
        od.Add("Inna Sokol", "Inna Sokol,");
        od.Add("Zoya Mirova", "Zoya Mirova.");
        // The \n splits the role title onto two lines in the shown text.
        od.Add("3D modeling and animation", "Modelado 3D\n y animacion");
        od.Add("Vadim Tenin", "Vadim Tenin");
        od.Add("Lead Programmer", "Director de programacion");
        od.Add("Level Design", "Diseno de niveles -");
        od.Add("Yuri Dalin", "Yuri Dalin");
        od.Add("Music and Sound", "Sonido y musica");
        //achivments
        //ach01
        od.Add("On the way home", "En camino");
        od.Add("Pass the first floor", "Pasa la primera planta");
        od.Add("Collected the maximum", "Maximo recogido");
        // Two \n characters make this description three lines, one more than its English value
        // has.
        od.Add("Pass the first floor collecting maximum magic energy", "Pasa la primera planta\n recogiendo el maximo \n de energia magica");
        //ach02
        od.Add("Half way passed", "Medio camino pasado");
        od.Add("Pass the second floor", "Pasa la segunda planta");
        //ach03
        od.Add("Mystery solved", "Misterio resuelto");
        od.Add("Pass the fourth floor", "Completa la cuarta planta");
        //ach04
        od.Add("Burst of energy", "Aumento de energia");
        od.Add("Collect 30 magic energy clots", "Recoge 30 bolas \n de energia magica");
        //ach05
        od.Add("Mega-power", "Mega poder");
        od.Add("Collect 55 magic energy clots", "Recoge 55 bolas \n de energia magica");
        //ach06
        od.Add("Ultra-power", "Ultra poder");
        od.Add("Collect 100 magic energy clots", "Recoge 100 bolas \n de energia magica");
        //ach07
        od.Add("Omnipotent", "omnipotente");
        od.Add("Collect every magic energy clot", "Recoge todas las bolas \n de energia magica");
        //ach08
        od.Add("First find", "Primero encontrado");
        od.Add("Gather your first collectible", "Recoge tu primer coleccionable");
        //ach09
        od.Add("Highly prized trinket", "Baratija de alto precio");
        od.Add("Assemble the first full collection", "Ensambla tu primer coleccion completa");
        //ach10
        od.Add("Hodgepodge", "Hodgepodge");
        od.Add("Assemble three full collections", "Ensamble tres colecciones completas");
        //ach11
        od.Add("Nothing skipped", "Nada omitido");
        od.Add("Assemble every collection", "Ensamble todas las colecciones");
        //ach12
        od.Add("Firefighter", "Bombero");
        // The key keeps its doubled space before "100", while the value is laid out on three
        // lines.
        od.Add("Fly through or stand in the flames of  100 fire books", "Vuela a traves o soporta las\n llamas de los \n 100 libros de fuego");
        //ach13
        od.Add("Invulnerable", "Invulnerable");
        od.Add("Dodge 100 fire shots", "esquiva 100 tiros de fuego");
        //ach14
        od.Add("Ever-changing", "En constante cambio");
        // The key keeps the doubled space before "60" and must be passed that way. The value has a
        // single space and two line breaks.
        od.Add("Change your state  60 times during the completion of one level", "Cambia tu estado 60 veces\n durante la finalizacion \n de un nivel");
        //ach15
        od.Add("Hasty", "Rapido");
        od.Add("Buy extra magical energy clots", "Compra bolas de energia \n magica extras");
        //ach16
        od.Add("Nimble", "Hábil");
        od.Add("Complete all of the first-floor levels in time", "Completa todos los niveles de \n la primera planta a tiempo");
        //ach17
        od.Add("Swift", "Rápido");
        od.Add("Complete all of the second-floor levels in time", "Completa todos los niveles de \n la segunda planta a tiempo");
        //ach18
        od.Add("Agile", "Ágil");
        od.Add("Complete all of the third-floor levels in time", "Completa todos los niveles de \n la tercera planta a tiempo");
        //ach19
        od.Add("Jet", "Veloz");
        od.Add("Complete all of the fourth-floor levels in time", "Completa todos los niveles de \n la cuarta planta a tiempo");
        //ach20
        od.Add("Super high speed", "Velocidad superalta");
        od.Add("Complete all floors in time", "Completa todas las plantas a tiempo");
        //ach21
        od.Add("To see more, tap on the magnifying glass.", "Para ver más, toca la lupa.");
        //collections
        //col01
        od.Add("Demon's Torn Slippers", "Zapatillas rasgadas del diablo");
        od.Add("Fairy's Battered Slippers", "Zapatillas estropeadas del hada");
        od.Add("Unicorn's Leaky Slippers", "Zapatillas agujereadas del unicornio");
        //col02
        od.Add("Songbird statue", "Estatua de la cancion del pajaro");
        od.Add("Ancient Turtle Statue", "Estatua de la anciana tortuga");
        od.Add("Spitting Frog Statue", "Estatua de la rana que escupe");
        //col03
        od.Add("Favorite Soother", "Chupete favorito");
        od.Add("Ancient Beanbag", "Sonajero antigua");
        od.Add("Rubber Duck", "Patito de goma");
        //col04
        od.Add("Invisibility Oil", "Aceite de la invisibilidad");
        od.Add("Toothache Elixir", "Elixir para el dolor de muelas");
        od.Add("Love Potion", "Pocion de amor");
        //col05
        od.Add("Fairy's Magic Wand", "Varita magica del hada");
        od.Add("Arch Mage's Scepter", "Cetro del mago del arco");
        od.Add("Druid's Staff", "Personal del druida");
        //hits
        //hit01
        od.Add("Switch your form to slide.", "Cambia tu estado de materia a rebanada.");
        //hit02
        od.Add("Make your way to the portal to go to the next level.", "Llega al portal \npara proceder al siguiente nivel.");
        //hit03
        od.Add("Gather magic energy to open new levels.", "Recoge energia magica \npara abrir nuevos niveles.");
        //hit04
        od.Add("Switch your form to fly up.", "Cambia tu estado \nde materia a elevacion.");
        //hit05
        od.Add("Gather full collection to unlock bonus level.", "Ensambla la coleccion completa \npara desbloquear el nivel de bonificacion.");
        //hit06
        od.Add("Switch your state of matter to stop.", "Cambia tu estado \nde materia a alto.");
        //hit07
        od.Add("Be careful - these  platforms rotate.", "Ten cuidado, estas plataformas giran.");
        //hit08
        od.Add("Be careful – some platforms shift.", "Ten cuidado, estas plataformas cambian.");
        //hit09
        od.Add("Fan can blow you away in air and water forms.", "Los ventiladores pueden \nhacen que vueles si eres aire o agua.");
        //hit10
        od.Add("Beware of fire in air and water forms.", "Ten cuidado del fuego \ncuando eres aire o agua.");
        //hit11
        od.Add("If you get in teleport, you will continue your  movement , but elsewhere.", "Entre en el tele transportador \npara pasar a otra ubicacion.");
        //hit12
        od.Add("The color of the teleport indicates the direction in which you will travel.", "El color del tele transportador indica \nla direccion en la que viajaras.");
        //hit13
        od.Add("Laser`s beam is dangerous to any form. Don’t get into it!", "El rayo laser es peligroso siempre.  \n?Evitalo!");
        //hit14
        od.Add("They can`t harm stone form.", "Las bolas de fuego no pueden danarte mientras eres una piedra.");
        //hit15
        od.Add("Shoots fireballs!", "?Dispara bolas de fuego!");
        //hit16
        od.Add("He will pull stone form only.", "Solo magnetiza la piedra.");

        //promo screens
        od.Add("Purchase a beaker with magic energy clots", "Compra un contenedor con bolas de energia magica");
        // Promo values are single lines, like their English counterparts, with no \n inserted.
        od.Add("Purchase a bulb with magic energy clots", "Compra un matraz con bolas de energia magica");
        od.Add("Purchase a tank with magic energy clots", "Compra un tanque cisterna con bolas de energia magica");
        od.Add("Beautiful 3D graphics!", "?Maravillosos graficos 3D!");
        od.Add("Cute characters!", "?Adorables personajes!");
        od.Add("Innovative game mechanics! Alternate between different states of matter!", "?Mecanica del juego innovadora! Alterna entre los diferentes estados de la materia!");
        od.Add("Over 50 levels!", "Mas de 50 niveles");
        od.Add("Lots of interactive elements!", "Muchos elementos interactivos.");

        //story
        od.Add("Far, far away in a magic tower...", "Muy, muy lejos, en una torre magica...");
        od.Add("A powerful magician was carrying out his bizarre experiments...", "Un poderoso mago realizaba sus extranos experimentos...");
        od.Add("When he created a friend!", "?Cuando creo un amigo!");
        // Story captions are one line each. Their wording differs freely from the key, which stays
        // the English sentence.
        od.Add("That is how the cute and curious Tripp was born!", "Asi es como nacio el curioso y adorable Tripp.");
        od.Add("One day, a little goofing off...", "Un dia, una metedura de pata...");
        od.Add("...had big consequences!", "...?tuvo terribles consecuencias!");
        od.Add("Tripp was thrown all the way to the bottom of the tower!", "Tripp fue lanzado a la parte inferior de la torre.");
        od.Add("And that is where this adventure began!", "?Y aqui comienza su aventura!");
        //world names
        od.Add("Storeroom", "Almacen");
        od.Add("Library", "Biblioteca");
        od.Add("Laboratory", "Laboratorio");
        od.Add("Children's room", "Habitacion de los ninos");
        //share game
        od.Add("Check out this game!", "Echa%20un%20vistazo%20a%20este%20juego!");
        // Stored percent-encoded like the matching English entry, with %20 for spaces and %27 for
        // an apostrophe. Shown raw, the escape codes would appear in the text.
        od.Add("Game", "Tripp%27s%20Adventures%20juego");
        //video
        od.Add("Loading", "Carga...");
        // Short labels like this one map one word to one word with no layout changes.
        od.Add("Time", "Tiempo");
        od.Add("Pause", "Pausa");
        // The field is assigned only after the final Add, so readers always get the complete
        // Spanish table.
        dictionary = od;
    }
}
