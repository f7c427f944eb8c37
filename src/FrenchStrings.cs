/*
 * Builds a fixed lookup table from English interface text to French display text. The static
 * constructor fills a local Dictionary one Add at a time, then publishes it through the public
 * static field in one assignment. The runtime runs that constructor once, before the type is first
 * used, so callers index or query FrenchStrings.dictionary with the exact English phrase. Entries
 * cover menus, dialogs, credits, achievements, collectibles, tutorial hints, store items, story
 * captions and floor names, and the class keeps no instance state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FrenchStrings
{
	/// <summary>
	/// Keyed by the untranslated English string. The default string comparer is ordinal and
	/// case-sensitive, so a key must match character for character, including embedded newlines,
	/// doubled spaces and punctuation. The field is public, static and not readonly, so code
	/// outside this class can replace or edit it after initialization.
	/// </summary>
	public static Dictionary<string, string> dictionary;

	/// <summary>
	/// If any Add below throws, type initialization fails. Every later access to
	/// FrenchStrings.dictionary then throws TypeInitializationException instead of returning a
	/// partial table.
	/// </summary>
	static FrenchStrings()
	{
		// The local shadows the static field, and the field is assigned only after the last Add.
		// Dictionary.Add throws ArgumentException for a key already present, so every key below
		// must be unique, while values may repeat.
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		dictionary.Add("Custom cursor", "Curseur personnalisГ©");
		dictionary.Add("Window mode", "Mode fenГЄtre");
		dictionary.Add("Full screen mode", "Mode plein Г©cran");
		dictionary.Add("Options", "Options");
		// The value carries its own \n break although the key has none, so the French text wraps
		// at that fixed point wherever it is drawn.
		dictionary.Add("Do you really want to leave the game?", "Voulez-vous vraiment \nquitter le jeu?");
		dictionary.Add("Coming soon", "BientГґt");
		// A caller must pass this whole sentence verbatim as the key. The value splits it over
		// four lines with three \n breaks.
		dictionary.Add("Are you sure you want to start a new game? The game progress will be lost!", "ГЉtes-vous sГ»r de vouloir commencer\nune nouvelle partie ?\nLa progression dans le jeu\nsera perdue !");
		dictionary.Add("Do you want to unlock the bonus level forвЂ¦ ?", "Voulez-vous dГ©bloquer le niveau\nbonus pourвЂ¦ ?");
		dictionary.Add("Do you want to unlock all bonus levels forвЂ¦ ?", "Voulez-vous dГ©bloquer tous les niveaux\nbonus pourвЂ¦ ?");
		dictionary.Add("Restore", "Restaurer");
		dictionary.Add("Cancel", "Annuler");
		dictionary.Add("Score", "Score");
		dictionary.Add("Are you sure?", "Etes-vous sГ»r?");
		dictionary.Add("Really?", "Vraiment?");
		// The key itself contains \n, so the lookup string must include that newline at the same
		// place. The same sentence written on one line would not be found.
		dictionary.Add("You must gather more energy.\nDo you want to buy it?", "Vous n'avez pas assez\nd'Г©nergie magique.\nVoulez-vous acheter?");
		dictionary.Add("Programmers", "Les programmeurs");
		// Credit names map to themselves. An identity entry still makes ContainsKey and
		// TryGetValue succeed, so these strings go through the same lookup as translated ones.
		dictionary.Add("Paul Harmon", "Paul Harmon");
		dictionary.Add("Ivan Harmon", "Ivan Harmon");
		dictionary.Add("Lena Brook", "Lena Brook");
		dictionary.Add("Victor Lane", "Victor Lane");
		dictionary.Add("Olga Reed", "Olga Reed");
		dictionary.Add("Irina Stone", "Irina Stone");
		dictionary.Add("Peter Hale", "Peter Hale");
		dictionary.Add("Roman Fisk", "Roman Fisk");
		dictionary.Add("Shop", "Boutique");
		dictionary.Add("Collections", "Collections");
		dictionary.Add("Achievements", "Succes");
		dictionary.Add("Back", "Precedent");
		dictionary.Add("New game", "Nouvelle partie");
		dictionary.Add("Continue", "Continuer");
		// The value adds a line break that the key lacks, so this label shows on two lines.
		dictionary.Add("Buy full version", "Acheter la\nversion complete");
		dictionary.Add("Extras", "Extras");
		dictionary.Add("Options/Settings", "Options/Parametres");
		dictionary.Add("Credits", "Generique");
		dictionary.Add("Help/Contols", "Aide/Controles");
		dictionary.Add("Options/Preferences", "Options/Preferences");
		dictionary.Add("Play", "Jouer");
		dictionary.Add("Scores/Awards", "Scores/Recompenses");
		dictionary.Add("OpenFeint/game center", "OpenFeint/game center");
		dictionary.Add("subscribe", "s'abonner");
		dictionary.Add("invite a friend", "inviter un ami");
		dictionary.Add("more games", "plus de jeux");
		dictionary.Add("Facebook/Twitter", "Facebook/Twitter");
		dictionary.Add("not enough magic energy", "energie magique insuffisante");
		// The key is lowercase. With the case-sensitive comparer, a lookup for "Yes" or "YES"
		// misses this entry, and only "yes" returns "oui".
		dictionary.Add("yes", "oui");
		dictionary.Add("no", "non");
		dictionary.Add("replay", "rejouer");
		dictionary.Add("back to level select", "revenir a la selection de niveaux");
		dictionary.Add("Sound on/off", "Son active/desactive");
		dictionary.Add("Music on/off", "Musique activee/desactivee");
		dictionary.Add("Dalvetra newsletter", "Newsletter Dalvetra");
		dictionary.Add("Rate the game", "Noter le jeu");
		dictionary.Add("buy", "acheter");
		dictionary.Add("Purchases are automatically added to the account used to buy them.", "Les achats sont automatiquement ajoutes au compte qui a ete utilise pour les transactions.");
		dictionary.Add("Bonus", "Bonus");
		dictionary.Add("Close", "Fermer");
		dictionary.Add("Skip", "Ignorer");
		dictionary.Add("External data downloading via wi-fi", "Telechargement des donnees externes en cours via Wi-Fi");
		dictionary.Add("Download now", "Telecharger maintenant");
		dictionary.Add("Download later", "Telecharger plus tard");
		dictionary.Add("Rate the app", "Noter cette application");
		dictionary.Add("Rate it now", "La noter maintenant");
		dictionary.Add("Remind me later", "Me le rappeler ulterieurement");
		dictionary.Add("Confirm Your In-App Purchase", "Confirmer votre achat in-app");
		// This key differs from "Cancel" above in its leading characters, which is why Add accepts
		// both. A lookup with plain "Cancel" hits the earlier entry.
		dictionary.Add("РЎancel", "Annuler");
		dictionary.Add("Ok", "OK");
		dictionary.Add("Dalvetra Entertainment, Inc.:", "Dalvetra Entertainment, Inc. :");
		// Role values end with " -" or " :" where the keys do not. The separator shown after a
		// credit role therefore comes from the returned value, not from the key.
		dictionary.Add("General Producer", "Producteur general -");
		dictionary.Add("Boris Kent", "Boris Kent");
		dictionary.Add("Art-Producer", "Producteur artistique :");
		dictionary.Add("Leon Marsh", "Leon Marsh");
		dictionary.Add("Co-producer", "Co-producteur :");
		dictionary.Add("Gleb Norton", "Gleb Norton");
		dictionary.Add("Iron Forge:", "Iron Forge :");
		dictionary.Add("Game Director", "Directeur du jeu -");
		dictionary.Add("Artem Vale", "Artem Vale");
		dictionary.Add("Game Design", "Concepteur du jeu -");
		dictionary.Add("Lead Artist", "Chef-artiste -");
		dictionary.Add("Kirill Moss", "Kirill Moss");
		dictionary.Add("Artists", "Artistes -");
		// Across these three name entries the values end with a comma, a comma, then a full stop.
		// Printing the three lookups in sequence yields punctuated list text.
		dictionary.Add("Stepan Cole", "Stepan Cole,");
		dictionary.Add("Vera Hollis", "Vera Hollis,");
		dictionary.Add("Sofia Grant", "Sofia Grant.");
		// The value breaks after its first word and ends with the same " -" separator as the other
		// roles.
		dictionary.Add("3D modeling and animation", "Modelisation\n et animation 3D -");
		dictionary.Add("Egor Blake", "Egor Blake");
		dictionary.Add("Lead Programmer", "Chef-programmeur -");
		dictionary.Add("Level Design", "Concepteur de niveaux -");
		dictionary.Add("Yuri Dale", "Yuri Dale");
		dictionary.Add("Music and Sound", "Musique et sons");
		dictionary.Add("On the way home", "Sur le chemin du retour");
		dictionary.Add("Pass the first floor", "Passez le premier etage");
		dictionary.Add("Collected the maximum", "A collecte le maximum");
		dictionary.Add("Pass the first floor collecting maximum magic energy", "Passez le premier etage en collectant\n un maximum d'energie magique");
		dictionary.Add("Half way passed", "A mi-chemin");
		dictionary.Add("Pass the second floor", "Passez le deuxieme etage");
		dictionary.Add("Mystery solved", "Mystere resolu");
		dictionary.Add("Pass the fourth floor", "Terminez le quatrieme etage");
		dictionary.Add("Burst of energy", "Deploiement d'energie");
		// The count is literal text in the key, not a format placeholder. Each threshold (30, 55,
		// 100) has its own key, so another threshold needs a new entry rather than a formatted
		// lookup.
		dictionary.Add("Collect 30 magic energy clots", "Collectez 30 grumeaux \n d'energie magique");
		dictionary.Add("Mega-power", "Mega-puissance");
		dictionary.Add("Collect 55 magic energy clots", "Collectez 55 grumeaux \n d'energie magique");
		dictionary.Add("Ultra-power", "Ultra-puissance");
		dictionary.Add("Collect 100 magic energy clots", "Collectez 100 grumeaux \n d'energie magique");
		dictionary.Add("Omnipotent", "tout-puissant");
		dictionary.Add("Collect every magic energy clot", "Collectez tous les grumeaux \n d'energie magique");
		dictionary.Add("First find", "Premiere decouverte");
		dictionary.Add("Gather your first collectible", "Collectez votre premier article \n de collection");
		dictionary.Add("Highly prized trinket", "Babiole tres prisee");
		dictionary.Add("Assemble the first full collection", "Reunissez votre premiere \n collection complete");
		dictionary.Add("Hodgepodge", "Melange confus");
		dictionary.Add("Assemble three full collections", "Reunissez trois collections completes");
		dictionary.Add("Nothing skipped", "Rien n'a ete ignore");
		dictionary.Add("Assemble every collection", "Reunissez toutes les collections");
		dictionary.Add("Firefighter", "Pompier");
		// The key has two spaces before "100", so a lookup built with a single space misses it.
		// The key two entries further on likewise has a doubled space before "60".
		dictionary.Add("Fly through or stand in the flames of  100 fire books", "Traversez ou faites face aux\n flammes de 100 livres en feu");
		dictionary.Add("Invulnerable", "Invulnerable");
		dictionary.Add("Dodge 100 fire shots", "evitez 100 tirs");
		dictionary.Add("Ever-changing", "Perpetuel changement");
		dictionary.Add("Change your state  60 times during the completion of one level", "Changez votre etat a 60\n reprises dans un niveau");
		// Distinct keys may share a value: "Hasty" here and "Swift" below both yield "Rapide". Add
		// checks only keys, so this is accepted, but mapping French back to English would not be
		// unique.
		dictionary.Add("Hasty", "Rapide");
		dictionary.Add("Buy extra magical energy clots", "Achetez des grumeaux d'energie \n magique supplementaires");
		dictionary.Add("Nimble", "Agile");
		dictionary.Add("Complete all of the first-floor levels in time", "Terminez tous les niveaux du \n premier Г©tage dans le temps imparti");
		dictionary.Add("Swift", "Rapide");
		dictionary.Add("Complete all of the second-floor levels in time", "Terminez tous les niveaux du \n deuxiГЁme Г©tage dans le temps imparti");
		dictionary.Add("Agile", "Souple");
		dictionary.Add("Complete all of the third-floor levels in time", "Terminez tous les niveaux du \n troisiГЁme Г©tage dans le temps imparti");
		dictionary.Add("Jet", "Jet");
		dictionary.Add("Complete all of the fourth-floor levels in time", "Terminez tous les niveaux du \n quatriГЁme Г©tage dans le temps imparti");
		dictionary.Add("Super high speed", "Hyper rapide");
		dictionary.Add("Complete all floors in time", "Terminez tous les Г©tages \n dans le temps imparti");
		dictionary.Add("To see more, tap on the magnifying glass.", "Touchez la loupe pour afficher plus d'informations.");
		dictionary.Add("Demon's Torn Slippers", "Pantoufles usees de demon");
		dictionary.Add("Fairy's Battered Slippers", "Pantoufles abimees de fee");
		dictionary.Add("Unicorn's Leaky Slippers", "Pantoufles permeables de licorne");
		dictionary.Add("Songbird statue", "Statue de l'oiseau chanteur");
		dictionary.Add("Ancient Turtle Statue", "Vieille statue de tortue");
		dictionary.Add("Spitting Frog Statue", "Statue de grenouille qui crache");
		dictionary.Add("Favorite Soother", "Tetine preferee");
		dictionary.Add("Ancient Beanbag", "Ancien hochet");
		dictionary.Add("Rubber Duck", "Canard en plastique");
		dictionary.Add("Invisibility Oil", "Huile d'invisibilite");
		dictionary.Add("Toothache Elixir", "Elixir rage de dent");
		dictionary.Add("Love Potion", "Potion d'amour");
		dictionary.Add("Fairy's Magic Wand", "Baguette magique de fee");
		dictionary.Add("Arch Mage's Scepter", "Sceptre de l'archimage");
		dictionary.Add("Druid's Staff", "Baton de druide");
		dictionary.Add("Switch your form to slide.", "Changez d'etat \nphysique pour glisser.");
		dictionary.Add("Make your way to the portal to go to the next level.", "Atteignez le portail \npour vous rendre au prochain niveau.");
		dictionary.Add("Gather magic energy to open new levels.", "Collectez de l'energie magique \npour debloquer de nouveaux niveaux.");
		dictionary.Add("Switch your form to fly up.", "Changez d'etat physique pour vous elever.");
		dictionary.Add("Gather full collection to unlock bonus level.", "Reunissez la collection \ncomplete pour debloquer le niveau bonus.");
		dictionary.Add("Switch your state of matter to stop.", "Changez d'etat physique \npour vous arreter.");
		// The doubled space before "platforms" is part of the key and must appear in the lookup
		// string.
		dictionary.Add("Be careful - these  platforms rotate.", "Soyez prudent : \nces plate-formes tournent.");
		dictionary.Add("Be careful вЂ“ some platforms shift.", "Soyez prudent : \ncertaines plate-formes se deplacent.");
		dictionary.Add("Fan can blow you away in air and water forms.", "Les ventilateurs peuvent vous repousser \nlorsque vous etes en l'air ou dans l'eau.");
		dictionary.Add("Beware of fire in air and water forms.", "Prenez garde au feu lorsque \nvous etes en l'air ou sous l'eau.");
		// The key keeps doubled spaces and a space before the comma. A lookup must reproduce them
		// exactly to reach this entry.
		dictionary.Add("If you get in teleport, you will continue your  movement , but elsewhere.", "Entrez dans le teleporteur \npour vous deplacer ailleurs.");
		dictionary.Add("The color of the teleport indicates the direction in which you will travel.", "La couleur du teleporteur indique \nla direction dans laquelle vous voyagez.");
		// The key uses a backtick before the s of its first word, and the lookup must use that
		// same character.
		dictionary.Add("Laser`s beam is dangerous to any form. DonвЂ™t get into it!", "Le faisceau laser est toujours dangereux.  \nEvitez-le !");
		dictionary.Add("They can`t harm stone form.", "Les boules de feu ne vous blessent pas \nlorsque vous etes en pierre.");
		dictionary.Add("Shoots fireballs!", "Tire des boules de feu !");
		dictionary.Add("He will pull stone form only.", "Magnetise uniquement la pierre.");
		dictionary.Add("Purchase a beaker with magic energy clots", "Achetez un gobelet de grumeaux d'energie magique");
		dictionary.Add("Purchase a bulb with magic energy clots", "Achetez une ampoule remplie de grumeaux d'energie magique");
		dictionary.Add("Purchase a tank with magic energy clots", "Achetez une citerne de grumeaux d'energie magique");
		dictionary.Add("Beautiful 3D graphics!", "Graphismes 3D magnifiques !");
		dictionary.Add("Cute characters!", "Personnages adorables !");
		dictionary.Add("Innovative game mechanics! Alternate between different states of matter!", "Mecanismes de jeu innovants ! Alternez entre differents etats physique !");
		dictionary.Add("Over 50 levels!", "Plus de 50 niveaux !");
		dictionary.Add("Lots of interactive elements!", "Beaucoup d'elements interactifs !");
		dictionary.Add("Far, far away in a magic tower...", "Dans une tres, tres lointaine tour magique...");
		dictionary.Add("A powerful magician was carrying out his bizarre experiments...", "Un puissant magicien menait ses etranges experiences...");
		dictionary.Add("When he created a friend!", "Lorsqu'il se crea un ami !");
		dictionary.Add("That is how the cute and curious Tripp was born!", "C'est ainsi qu'est ne l'adorable et curieux Tripp !");
		dictionary.Add("One day, a little goofing off...", "Un jour, il fit une petite gaffe...");
		dictionary.Add("...had big consequences!", "...qui eu d'enormes consequences !");
		dictionary.Add("Tripp was thrown all the way to the bottom of the tower!", "Tripp fut jete en bas de la tour !");
		dictionary.Add("And that is where this adventure began!", "Et c'est la que l'aventure commenca !");
		dictionary.Add("Storeroom", "Entrepot");
		dictionary.Add("Library", "Bibliotheque");
		dictionary.Add("Laboratory", "Laboratoire");
		dictionary.Add("Children's room", "Chambre des enfants");
		// The value is stored already percent-encoded (%20 for each space), unlike most of the
		// table. Escaping it again would turn %20 into %2520, and drawing it as plain text would
		// show the escapes.
		dictionary.Add("Check out this game!", "Decouvrez%20ce%20jeu!");
		// This value is percent-encoded like the entry above, with %27 for an apostrophe besides
		// %20 for spaces.
		dictionary.Add("Game", "Tripp%27s%20Adventures%20jeu");
		dictionary.Add("Loading", "Chargement...");
		dictionary.Add("Time", "Temps");
		dictionary.Add("Pause", "Pause");
		// Publishes the finished table. Every read of FrenchStrings.dictionary from here on sees
		// all the entries above.
		FrenchStrings.dictionary = dictionary;
	}

	/// <summary>
	/// Nothing in the class depends on an instance, so the table is used through the static field
	/// without creating a FrenchStrings object.
	/// </summary>
	public FrenchStrings()
	{
	}
}
