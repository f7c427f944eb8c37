/*
 * Builds a fixed table that maps English interface phrases to Italian display text, in the same
 * shape as FrenchStrings. The static constructor adds every pair to a local Dictionary and stores
 * it in the public static field as its final step. The runtime triggers that constructor once, on
 * first use of the type, so callers read ItalianStrings.dictionary directly with the exact English
 * phrase. Values hold their own line breaks and trailing punctuation, which the code displaying
 * them receives unchanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ItalianStrings
{
	/// <summary>
	/// Lookups use ordinal, case-sensitive string equality, so spacing, case and newlines in a key
	/// all matter. This is a public static field that any code can reassign or modify, and it is
	/// null only if read before the static constructor has finished.
	/// </summary>
	public static Dictionary<string, string> dictionary;

	/// <summary>
	/// The runtime runs this once. An exception from any Add leaves the type unusable, and later
	/// accesses to the field throw TypeInitializationException.
	/// </summary>
	static ItalianStrings()
	{
		// The entries are collected in a local that hides the field, and the field is set only
		// when the list is complete. Add rejects a key that is already present, so adding an
		// existing English phrase again would abort the whole initializer.
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		dictionary.Add("Custom cursor", "Cursore personalizzato");
		dictionary.Add("Window mode", "Modalità finestra");
		dictionary.Add("Full screen mode", "Modalità a schermo intero");
		dictionary.Add("Options", "Opzioni");
		dictionary.Add("Do you really want to leave the game?", "Sei sicuro di voler \nlasciare il gioco?");
		// The value splits a single word across two lines with a hyphen and \n, so this short
		// label takes two lines.
		dictionary.Add("Coming soon", "Prossi-\nmamente");
		// The value uses \n twice, so this confirmation shows on three lines, and the key must
		// still be the full English sentence.
		dictionary.Add("Are you sure you want to start a new game? The game progress will be lost!", "Iniziare una nuova partita?\nI progressi della partita\nsaranno cancellati!");
		dictionary.Add("Do you want to unlock the bonus level for… ?", "Sbloccare il livello\nbonus per… ?");
		dictionary.Add("Do you want to unlock all bonus levels for… ?", "Sbloccare tutti i livelli\nbonus per… ?");
		dictionary.Add("Restore", "Ripristina");
		dictionary.Add("Cancel", "Annullare");
		dictionary.Add("Score", "Punteggio");
		dictionary.Add("Are you sure?", "Sei sicuro?");
		dictionary.Add("Really?", "Davvero?");
		// The newline is part of the key, so callers must look up the two-line English text
		// exactly as written.
		dictionary.Add("You must gather more energy.\nDo you want to buy it?", "Non hai abbastanza\nenergia magicai.\nVuoi comprare?");
		dictionary.Add("Programmers", "Programmatori");
		// These name entries return their key unchanged. They still count as entries, so
		// TryGetValue reports success for them.
		dictionary.Add("Paul Harmon", "Paul Harmon");
		dictionary.Add("Ivan Harmon", "Ivan Harmon");
		dictionary.Add("Lena Brook", "Lena Brook");
		dictionary.Add("Victor Lane", "Victor Lane");
		dictionary.Add("Olga Reed", "Olga Reed");
		dictionary.Add("Irina Stone", "Irina Stone");
		dictionary.Add("Peter Hale", "Peter Hale");
		dictionary.Add("Roman Fisk", "Roman Fisk");
		dictionary.Add("Shop", "Negozio");
		dictionary.Add("Collections", "Raccolte");
		dictionary.Add("Achievements", "Obiettivi");
		dictionary.Add("Back", "Indietro");
		dictionary.Add("New game", "Nuova partita");
		dictionary.Add("Continue", "Continua");
		// The line break here falls inside a word with no hyphen, so the returned text is split
		// mid-word when shown.
		dictionary.Add("Buy full version", "Acquista la ver\nsione completa");
		dictionary.Add("Extras", "Extra");
		dictionary.Add("Options/Settings", "Opzioni/Impostazioni");
		dictionary.Add("Credits", "Ringraziamenti");
		dictionary.Add("Help/Contols", "Guida/Comandi");
		dictionary.Add("Options/Preferences", "Opzioni/Preferenze");
		dictionary.Add("Play", "Gioca");
		dictionary.Add("Scores/Awards", "Punteggi/Riconoscimenti");
		dictionary.Add("OpenFeint/game center", "OpenFeint/Game Center");
		dictionary.Add("subscribe", "iscriviti");
		dictionary.Add("invite a friend", "invita un amico");
		dictionary.Add("more games", "altri giochi");
		dictionary.Add("Facebook/Twitter", "Facebook/Twitter");
		// The value ends with a space that the key lacks. Code measuring or comparing the returned
		// text sees that extra character.
		dictionary.Add("not enough magic energy", "energia magica insufficiente ");
		// The key is all lowercase, and the ordinal comparer makes "Yes" a different key, so only
		// "yes" returns "si".
		dictionary.Add("yes", "si");
		// The value is "no" plus a trailing space, so looking up "no" returns a three-character
		// string, not two.
		dictionary.Add("no", "no ");
		dictionary.Add("replay", "gioca di nuovo");
		dictionary.Add("back to level select", "torna alla scelta dei livelli");
		dictionary.Add("Sound on/off", "Effetti sonori on/off");
		dictionary.Add("Music on/off", "Musica on/off");
		dictionary.Add("Dalvetra newsletter", "Newsletter Dalvetra");
		dictionary.Add("Rate the game", "Valuta il gioco");
		dictionary.Add("buy", "acquista");
		dictionary.Add("Purchases are automatically added to the account used to buy them.", "Gli acquisti vengono automaticamente aggiunti all'account utilizzato.");
		dictionary.Add("Bonus", "Bonus");
		dictionary.Add("Close", "Chiudi");
		dictionary.Add("Skip", "Salta");
		dictionary.Add("External data downloading via wi-fi", "Download dei dati esterni tramite Wi-Fi");
		dictionary.Add("Download now", "Scarica adesso");
		dictionary.Add("Download later", "Scarica piu tardi");
		dictionary.Add("Rate the app", "Valuta l'app");
		dictionary.Add("Rate it now", "Valuta ora!");
		dictionary.Add("Remind me later", "Ricordamelo piu tardi");
		dictionary.Add("Confirm Your In-App Purchase", "Conferma l'acquisto In-App");
		// Since Add rejects duplicates, this key can only coexist with "Cancel" above if their
		// characters differ. The two entries give different words, "Annullare" and "Annulla", so
		// the result depends on the exact key a caller passes.
		dictionary.Add("Сancel", "Annulla");
		dictionary.Add("Ok", "OK");
		dictionary.Add("Dalvetra Entertainment, Inc.:", "Dalvetra Entertainment, Inc.: ");
		// Role entries return text ending in " -", so the separator after each credit role comes
		// from the value and not from layout code.
		dictionary.Add("General Producer", "Produttore generale -");
		dictionary.Add("Boris Kent", "Boris Kent ");
		dictionary.Add("Art-Producer", "Produttore grafica -");
		dictionary.Add("Leon Marsh", "Leon Marsh");
		dictionary.Add("Co-producer", "Coproduttore -");
		dictionary.Add("Gleb Norton", "Gleb Norton");
		dictionary.Add("Iron Forge:", "Iron Forge: ");
		dictionary.Add("Game Director", "Game Director -");
		dictionary.Add("Artem Vale", "Artem Vale");
		dictionary.Add("Game Design", "Game Design -");
		dictionary.Add("Lead Artist", "Capo artista -");
		dictionary.Add("Kirill Moss", "Kirill Moss");
		dictionary.Add("Artists", "Artisti -");
		// Across the three name entries here the values end in ", ", ", " and ".", so showing them
		// one after another gives a punctuated list.
		dictionary.Add("Stepan Cole", "Stepan Cole, ");
		dictionary.Add("Vera Hollis", "Vera Hollis, ");
		dictionary.Add("Sofia Grant", "Sofia Grant.");
		// Unlike the neighbouring role values, this one has no trailing " -" and instead starts a
		// new line after its first word.
		dictionary.Add("3D modeling and animation", "Animazioni\n e modelli 3D");
		dictionary.Add("Egor Blake", "Egor Blake ");
		dictionary.Add("Lead Programmer", "Capo programmatore -");
		dictionary.Add("Level Design", "Design livelli -");
		dictionary.Add("Yuri Dale", "Yuri Dale ");
		dictionary.Add("Music and Sound", "Musica ed effetti sonori ");
		dictionary.Add("On the way home", "Sulla via del ritorno");
		dictionary.Add("Pass the first floor", "Supera il primo piano");
		dictionary.Add("Collected the maximum", "Raccolta massima");
		dictionary.Add("Pass the first floor collecting maximum magic energy", "Supera il primo piano recuperando\n la massima energia magica");
		dictionary.Add("Half way passed", "A meta strada");
		dictionary.Add("Pass the second floor", "Supera il secondo piano");
		dictionary.Add("Mystery solved", "Mistero risolto");
		dictionary.Add("Pass the fourth floor", "Completa il quarto piano");
		dictionary.Add("Burst of energy", "Esplosione di energia");
		// The number is plain text inside the key. Thresholds 30, 55 and 100 each need their own
		// entry, since nothing formats a count into the string.
		dictionary.Add("Collect 30 magic energy clots", "Recupera 30 globi \n di energia magica");
		dictionary.Add("Mega-power", "Mega-potere");
		dictionary.Add("Collect 55 magic energy clots", "Recupera 55 globi \n di energia magica");
		dictionary.Add("Ultra-power", "Ultra-potere");
		dictionary.Add("Collect 100 magic energy clots", "Recupera 100 globi \n di energia magica");
		dictionary.Add("Omnipotent", "Onnipotente");
		dictionary.Add("Collect every magic energy clot", "Recupera tutti i globi \n di energia magica");
		dictionary.Add("First find", "Primo ritrovamento");
		dictionary.Add("Gather your first collectible", "Recupera il tuo primo oggetto");
		dictionary.Add("Highly prized trinket", "Gingillo molto apprezzato");
		dictionary.Add("Assemble the first full collection", "Completa la tua prima collezione");
		dictionary.Add("Hodgepodge", "Guazzabuglio");
		dictionary.Add("Assemble three full collections", "Completa tre collezioni");
		dictionary.Add("Nothing skipped", "Tutto completo");
		dictionary.Add("Assemble every collection", "Completa tutte le collezioni");
		dictionary.Add("Firefighter", "Pompiere");
		// The key contains two spaces before "100", and a lookup with one space misses. The value
		// wraps over three lines.
		dictionary.Add("Fly through or stand in the flames of  100 fire books", "Vola attraverso le fiamme o rimani\n tra le fiamme di \n 100 libri del fuoco");
		dictionary.Add("Invulnerable", "Invulnerabile");
		dictionary.Add("Dodge 100 fire shots", "Evita 100 colpi di fuoco");
		dictionary.Add("Ever-changing", "Evoluzione continua");
		dictionary.Add("Change your state  60 times during the completion of one level", "Cambia stato 60 volte\n nel corso di un livello");
		// "Hasty" here and "Swift" below both return "Rapido". Duplicate values are allowed
		// because Add only checks keys, but the mapping cannot be inverted uniquely.
		dictionary.Add("Hasty", "Rapido");
		dictionary.Add("Buy extra magical energy clots", "Acquista ulteriori globi \n di energia magica");
		dictionary.Add("Nimble", "Svelto");
		dictionary.Add("Complete all of the first-floor levels in time", "Completa in tempo tutti i livelli del primo piano");
		dictionary.Add("Swift", "Rapido");
		dictionary.Add("Complete all of the second-floor levels in time", "Completa in tempo tutti i livelli del secondo piano");
		// The key and value are the same word. The entry still exists, so lookups succeed rather
		// than miss.
		dictionary.Add("Agile", "Agile");
		dictionary.Add("Complete all of the third-floor levels in time", "Completa in tempo tutti i livelli del terzo piano");
		dictionary.Add("Jet", "Jet");
		dictionary.Add("Complete all of the fourth-floor levels in time", "Completa in tempo tutti i livelli del quarto piano");
		dictionary.Add("Super high speed", "Ultravelocità");
		dictionary.Add("Complete all floors in time", "Completa in tempo tutti i piani");
		dictionary.Add("To see more, tap on the magnifying glass.", "Tocca la lente d'ingrandimento \n per visualizzare i dettagli.");
		dictionary.Add("Demon's Torn Slippers", "Pantofole demoniache strappate");
		dictionary.Add("Fairy's Battered Slippers", "Pantofole di fata rovinate");
		dictionary.Add("Unicorn's Leaky Slippers", "Pantofole di unicorno bucate");
		dictionary.Add("Songbird statue", "Statua di usignolo");
		dictionary.Add("Ancient Turtle Statue", "Antica statua di tartaruga");
		dictionary.Add("Spitting Frog Statue", "Statua di rana che sputa");
		dictionary.Add("Favorite Soother", "Succhiotto preferito");
		dictionary.Add("Ancient Beanbag", "Antico sonaglio");
		dictionary.Add("Rubber Duck", "Papera di gomma");
		dictionary.Add("Invisibility Oil", "Unguento dell'invisibilita");
		dictionary.Add("Toothache Elixir", "Elisir del mal di denti");
		dictionary.Add("Love Potion", "Pozione d'amore");
		dictionary.Add("Fairy's Magic Wand", "Bacchetta magica della fata");
		dictionary.Add("Arch Mage's Scepter", "Scettro dell'arcimago");
		dictionary.Add("Druid's Staff", "Bastone del druido");
		dictionary.Add("Switch your form to slide.", "Cambia il tuo stato di \naggregazione per scivolare.");
		dictionary.Add("Make your way to the portal to go to the next level.", "Raggiungi il portale per passare \nal livello successivo.");
		dictionary.Add("Gather magic energy to open new levels.", "Raccogli l'energia magica \nper sbloccare nuovi livelli.");
		dictionary.Add("Switch your form to fly up.", "Cambia il tuo stato di \naggregazione per innalzarti.");
		dictionary.Add("Gather full collection to unlock bonus level.", "Completa la collezione \nper sbloccare il livello bonus.");
		dictionary.Add("Switch your state of matter to stop.", "Cambia il tuo stato \ndi aggregazione per fermarti.");
		dictionary.Add("Be careful - these  platforms rotate.", "Fai attenzione: \nqueste piattaforme ruotano.");
		// The dash in this key is a different character from the hyphen in the key one entry up,
		// and a lookup must use the same dash to match.
		dictionary.Add("Be careful – some platforms shift.", "Fai attenzione: \nalcune piattaforme si spostano.");
		dictionary.Add("Fan can blow you away in air and water forms.", "I ventilatori possono spazzarti \nvia quando sei nello stato di aria o acqua.");
		dictionary.Add("Beware of fire in air and water forms.", "Fai attenzione al fuoco mentre \nsei nello stato di aria o acqua.");
		dictionary.Add("If you get in teleport, you will continue your  movement , but elsewhere.", "Entra nel teletrasporto \nper passare a un'altra ambientazione.");
		dictionary.Add("The color of the teleport indicates the direction in which you will travel.", "Il colore del teletrasporto \nindica la direzione del viaggio.");
		// The key uses a backtick in its first word and a different apostrophe character later on.
		// Both must match exactly in the lookup string.
		dictionary.Add("Laser`s beam is dangerous to any form. Don’t get into it!", "Il raggio laser e sempre pericoloso.\nEvitalo!");
		dictionary.Add("They can`t harm stone form.", "Le palle di fuoco non ti danneggeranno \nquando sei nello stato di pietra.");
		dictionary.Add("Shoots fireballs!", "Spara palle di fuoco!");
		dictionary.Add("He will pull stone form only.", "Magnetizza solo le pietre.");
		// These purchase values end with a full stop that their keys lack, and the same holds for
		// the next two entries.
		dictionary.Add("Purchase a beaker with magic energy clots", "Acquista una boccetta piena di globi di energia magica.");
		dictionary.Add("Purchase a bulb with magic energy clots", "Acquista una provetta piena di globi di energia magica.");
		dictionary.Add("Purchase a tank with magic energy clots", "Acquista una cisterna piena di globi di energia magica.");
		dictionary.Add("Beautiful 3D graphics!", "Meravigliosa grafica 3D!");
		dictionary.Add("Cute characters!", "Graziosi personaggi!");
		dictionary.Add("Innovative game mechanics! Alternate between different states of matter!", "Meccanica di gioco innovativa! Passaggio a diversi stati di aggregazione!");
		dictionary.Add("Over 50 levels!", "Oltre 50 livelli!");
		dictionary.Add("Lots of interactive elements!", "Moltissimi elementi interattivi!");
		dictionary.Add("Far, far away in a magic tower...", "In una terra molto, molto lontana, all'interno di una torre magica...");
		dictionary.Add("A powerful magician was carrying out his bizarre experiments...", "Un potente mago conduceva i suoi bizzarri esperimenti...");
		dictionary.Add("When he created a friend!", "Finche non creo un simpatico amichetto!");
		dictionary.Add("That is how the cute and curious Tripp was born!", "Fu cosi che venne alla luce il grazioso e curioso Tripp!");
		dictionary.Add("One day, a little goofing off...", "Un giorno, un piccolo inconveniente...");
		dictionary.Add("...had big consequences!", "... ebbe serie conseguenze!");
		dictionary.Add("Tripp was thrown all the way to the bottom of the tower!", "Tripp si ritrovo sbattuto giu dalla torre!");
		dictionary.Add("And that is where this adventure began!", "Ed e qui che inizia l'avventura!");
		dictionary.Add("Storeroom", "Ripostiglio");
		dictionary.Add("Library", "Biblioteca");
		dictionary.Add("Laboratory", "Laboratorio");
		dictionary.Add("Children's room", "Stanza dei bambini");
		// The value is already percent-encoded, with %20 for spaces and %27 for the apostrophe.
		// Passing it through URL escaping again would double-encode each %, for example %20
		// becoming %2520.
		dictionary.Add("Check out this game!", "Dai%20un%27occhiata%20a%20questo%20gioco!");
		dictionary.Add("Game", "Tripp%27s%20Adventures%20gioco");
		dictionary.Add("Loading", "Caricamento...");
		dictionary.Add("Time", "Tempo");
		dictionary.Add("Pause", "Pausa");
		// Assigns the completed table to the field, the last step of type initialization.
		ItalianStrings.dictionary = dictionary;
	}

	/// <summary>
	/// The instance constructor is empty because no member uses instance state. Callers reach the
	/// table through the static field without creating an ItalianStrings object.
	/// </summary>
	public ItalianStrings()
	{
	}
}
