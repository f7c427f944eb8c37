/*
 * Holds the game's German interface text as one static lookup table. Each key is the English
 * source string and each value is its German replacement. When German is selected,
 * LanguageController points its working dictionary at this same instance, and Translate reads from
 * it. Entries are grouped by the screen that shows them. Many values carry embedded \n breaks, so
 * a German label spans several lines even where the English key has none; for example, "Buy full
 * version" becomes "Vollversion\nkaufen".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Declares only the static dictionary field, so callers reach it as GermanStrings.dictionary
/// without creating an instance. The field is public and not readonly. Adding or changing entries
/// on the existing instance shows up at once through LanguageController, which holds a reference to
/// that same object. Assigning a new dictionary to the field does not: the reference already stored
/// in LanguageController keeps pointing to the old table until the language is selected again.
/// </summary>
public class GermanStrings
{
	/// <summary>
	/// Lookups use the default string comparer, so keys match only exactly: case-sensitive,
	/// including punctuation, ellipsis characters and doubled spaces. For example, "Yes" does not
	/// find the "yes" entry and comes back untranslated, and "Be careful - these platforms rotate."
	/// with a single space misses its key. A repeated key makes the collection initializer throw
	/// ArgumentException, which surfaces as a TypeInitializationException on first use of the
	/// class. Entries whose value equals the key still count as present. The "Check out this game!"
	/// and "Game" values are stored percent-encoded, with spaces as %20.
	/// </summary>
	public static Dictionary<string, string> dictionary = new Dictionary<string, string>
	{	
                //OptionMenu
                {"Custom cursor","Benutzerdefinierten cursor"},
                {"Window mode","Fenster-modus"},
                {"Full screen mode","Vollbild-modus"},
                {"Options","Optionen"},

                //EndGameMenu
                {"Do you really want to leave the game?","Wollen Sie wirklich \ndas Spiel verlassen?"},

                //NotReleedMenu
                {"Coming soon","Demnächst"},

                //BackToRoofMenu
                {"Are you sure you want to start a new game? The game progress will be lost!","Sind Sie sicher, dass Sie\nein neues Spiel starten möchten?\nIhr aktueller Spielstand\ngeht dann verloren!"},

                // PlateauMenu
                {"Do you want to unlock the bonus level for… ?","Den Bonuslevel entsperren für...?"},
                {"Do you want to unlock all bonus levels for… ?","Alle Bonuslevel entsperren für...?"},

    
                // InAppShop
                {"Restore","Wiederherstellen"},
                {"Cancel","Abbrechen"},

    
                // Achievment
                {"Score","Punkte"},
                {"Are you sure?","Sind Sie sicher?"},
                {"Really?","Wirklich?"},

                //ExchangeMenu
                {"You must gather more energy.\nDo you want to buy it?","Sie haben nicht genug\nMagie Energieklumpen.\nWillst du kaufen?"},

    
    
                // MainMenu
                {"Programmers","Programmierer"},
                {
                    "Paul Granger",
                    "Paul Granger"
                },
                
                {
                    "Mark Holloway",
                    "Mark Holloway"
                },
                
                {
                    "Tom Whitfield",
                    "Tom Whitfield"
                },
                
                {
                    "Victor Lang",
                    "Victor Lang"
                },
                
                {
                    "Laura Penn",
                    "Laura Penn"
                },
                
                {
                    "Helen Strand",
                    "Helen Strand"
                },
                
                {
                    "Chris Dalton",
                    "Chris Dalton"
                },
    
                {
                    "Peter Moss",
                    "Peter Moss"
                },
    
                {"Shop","Laden"},
                {"Collections","Sammlungen"},
                {"Achievements","Erfolge"},
                {"Back","Zurück"},
                {"New game","Neues Spiel"},
                {"Continue","Fortsetzen"},
                {"Buy full version","Vollversion\nkaufen"},
                {"Extras","Extras"},
                {"Options/Settings","Optionen/Einstellungen"},
                {"Credits","Credits"},
                {"Help/Contols","Hilfe/Steuerung"},
                {"Options/Preferences","Optionen/Präferenzen"},
                {"Play","Spielen"},
                {"Scores/Awards","Punkte/Preise"},
                {"OpenFeint/game center","OpenFeint/Game Center"},
                {"subscribe","Abonnieren"},
                {"invite a friend","Freund einladen"},
                {"more games","Weitere Spiele"},
                {"Facebook/Twitter","Facebook/Twitter"},
                
                
                
                // уведомление о нехватки энергии	
                {"not enough magic energy","Magische Energie nicht ausreichend"},
                
                {"yes","Ja"},
                {"no","Nein "},
                
                // GUIEndMenu
                {"replay","Wiederholen"},
                {"back to level select","Zurück zur Levelauswahl"},
                
                // OptionsMenu
                {"Sound on/off","Ton ein/aus"},
                {"Music on/off","Musik ein/aus"},
                
                // MainMenu
                {"Dalvetra newsletter","Dalvetra Newsletter"},
                {"Rate the game","Spiel bewerten"},
    
    
                {"buy","Kaufen"},
                {"Purchases are automatically added to the account used to buy them.","Die Käufe werden automatisch dem Konto hinzugefügt, das für den Kauf verwendet wurde."},
                {"Bonus","Bonus"},
    
                {"Close","Schließen"},
                
                // OutStoryMenu
                {"Skip","Überspringen"},
    
                {"External data downloading via wi-fi","Herunterladen externer Daten über WLAN"},
                {"Download now","Jetzt herunterladen"},
                {"Download later","Später herunterladen"},
    
                {"Rate the app","App bewerten"},
                {"Rate it now","Jetzt bewerten"},
                {"Remind me later","Später erinnern"},
    
                {"Confirm Your In-App Purchase","In-App-Kauf bestätigen"},
                {"Сancel","Abbrechen"},
                {"Ok","OK"},
    
                //Credits
                {"Dalvetra Entertainment, Inc.:","Dalvetra Entertainment, Inc.:"},
    
                {"General Producer",
                    "Chefproduzent"},
    
                {"George Fenwick",
                    "George Fenwick"},
    
                {"Art-Producer",
                    "Art-Produzent"},
                {
                    "Robert Hale","Robert Hale"
                },
    
                {
                    "Co-producer","Co-Produzent"
                },
    
                {
                    "Frank Ellery",   "Frank Ellery"
                },
    
                {
                    "Steel Steed:", "Northwind Studio:"
                },
    
                {
                    "Game Director","Spieldirektor"
                },
    
                {
                    "James Corwin","James Corwin"
                },
    
                {
                    "Game Design","Spieldesign"
                },
    
                {
                    "Lead Artist","Chefkünstler"
                },
    
                {
                    "Simon Ward","Simon Ward"
                },
                {
                    "Artists","Künstler"
                },
                
                {
                    "Oscar Blake","Oscar Blake"
                },
                
                {
                    "Emma Lowell","Emma Lowell"
                },
                
                {        
                    "Clara Hughes","Clara Hughes"
                },
    
                {        
                    "3D modeling and animation","3D-Modellierung\n und Animation"
                },
    
                {
                    "Ben Thornton","Ben Thornton"
                },
                {
                    "Lead Programmer","Chefprogrammierer"
                },
                {
                    "Level Design","Level-Design"
                },
                {
                    "Kevin Marsh","Kevin Marsh"
                },
                {
                    "Music and Sound","Musik und Ton "
                },
    
                // AchievmentMenu
                {
                    "On the way home",
                    "Auf dem Weg nach Hause"
                },
                {
                    "Pass the first floor",
                    "Absolviere das erste Stockwerk"
                },
                {
                    "Collected the maximum",
                    "Das Maximum ist gesammelt"
                },
                {
                    "Pass the first floor collecting maximum magic energy",
                    "Absolviere das erste Stockwerk, \n indem Du maximale magische \n Energie sammelst"
                },
                {
                    "Half way passed",
                    "Die Hälfte ist geschafft"
                },
                {
                    "Pass the second floor",
                    "Absolviere das zweite Stockwerk"
                },
                {
                    "Mystery solved",
                    "Das Geheimnis ist gelöst"
                },
                {
                    "Pass the fourth floor",
                    "Absolviere das vierte Stockwerk"
                },
                {
                    "Burst of energy",
                    "Energieschub"
                },
                {
                    "Collect 30 magic energy clots",
                    "Sammle 30 magische \n Energieklumpen"
                },
                {
                    "Mega-power",
                    "Mega-Power"
                },
                {
                    "Collect 55 magic energy clots",
                    "Sammle 55 magische \n Energieklumpen"
                },
                {
                    "Ultra-power",
                    "Ultra-Power"
                },
                {
                    "Collect 100 magic energy clots",
                    "Sammle 100 magische \n Energieklumpen"
                },
                {
                    "Omnipotent",
                    "Allmächtig"
                },
                {
                    "Collect every magic energy clot",
                    "Sammle alle magischen \n Energieklumpen"
                },
                {
                    "First find",
                    "Erstes Fundstück"
                },
                {
                    "Gather your first collectible",
                    "Erarbeite dein erstes Sammlerstück"
                },
                {
                    "Highly prized trinket",
                    "Teures Schmuckstück"
                },
                {
                    "Assemble the first full collection",
                    "Stelle deine erste vollständige \n Sammlung zusammen"
                },
                {
                    "Hodgepodge",
                    "Krimskrams"
                },
                {
                    "Assemble three full collections",
                    "Stelle drei vollständige \n Sammlungen zusammen"
                },
                {
                    "Nothing skipped",
                    "Nichts ausgelassen"
                },
                {
                    "Assemble every collection",
                    "Stelle jede Sammlung zusammen"
                },
                {
                    "Firefighter",
                    "Feuerwehrmann"
                },
                {
                    "Fly through or stand in the flames of  100 fire books",
                    "Fliege hindurch oder stelle dich\n in die Flammen von 100 Feuerbüchern"
                },
                {
                    "Invulnerable",
                    "Unverwundbar"
                },
                {
                    "Dodge 100 fire shots",
                    "Überspringe 100 Feuerschüsse"
                },
                {
                    "Ever-changing",
                    "Ständige Veränderung"
                },
                {
                    "Change your state  60 times during the completion of one level",
                    "Ändere deinen Zustand sechzigmal\n während der Komplettierung eines Levels"
                },
                {
                    "Hasty",
                    "Hastig"
                },
                {
                    "Buy extra magical energy clots",
                    "Kaufe zusätzliche \n magische Energieklumpen"
                },
                {
                    "Nimble",
                    "Flink"
                },
                {
                    "Complete all of the first-floor levels in time",
                    "Schließen Sie alle Level des ersten \n Stockwerks innerhalb der Zeit ab"
                },
                {
                    "Swift",
                    "Geschickt"
                },
                {
                    "Complete all of the second-floor levels in time",
                    "Schließen Sie alle Level des zweiten \n Stockwerks innerhalb der Zeit ab"
                },
                {
                    "Agile",
                    "Wendig"
                },
                {
                    "Complete all of the third-floor levels in time",
                    "Schließen Sie alle Level des dritten \n Stockwerks innerhalb der Zeit ab"
                },
                {
                    "Jet",
                    "Jet"
                },
                {
                    "Complete all of the fourth-floor levels in time",
                    "Schließen Sie alle Level des vierten \n Stockwerks innerhalb der Zeit ab"
                },
                {
                    "Super high speed",
                    "Extrem hohe Geschwindigkeit"
                },
                {
                    "Complete all floors in time",
                    "Schließen Sie alle Stockwerke \n innerhalb der Zeit ab"
                },
                // CardTooltipGUI
                {
                    "To see more, tap on the magnifying glass.",
                    "Um mehr zu lesen, tippen Sie auf \n das Vergrößerungsglas."
                },
                {
                    "Demon's Torn Slippers",
                    "Zerrissene Hausschuhe des Dämons"
                },
                {
                    "Fairy's Battered Slippers",
                    "Abgewetzte Hausschuhe der Fee"
                },
                {
                    "Unicorn's Leaky Slippers",
                    "Undichte Hausschuhe des Einhorns"
                },
                {
                    "Songbird statue",
                    "Singvogelstatue"
                },
                {
                    "Ancient Turtle Statue",
                    "Antike Schildkrötenstatue"
                },
                {
                    "Spitting Frog Statue",
                    "Spuckende Froschstatue"
                },
                {
                    "Favorite Soother",
                    "Lieblingsschnuller"
                },
                {
                    "Ancient Beanbag",
                    "Antike Rassel"
                },
                {
                    "Rubber Duck",
                    "Gummiente"
                },
                {
                    "Invisibility Oil",
                    "Unsichtbarkeitsöl"
                },
                {
                    "Toothache Elixir",
                    "Zahnschmerzelixier"
                },
                {
                    "Love Potion",
                    "Liebestrank"
                },
                {
                    "Fairy's Magic Wand",
                    "Zauberstab der Fee"
                },
                {
                    "Arch Mage's Scepter",
                    "Zepter des Erzmagiers"
                },
                {
                    "Druid's Staff",
                    "Stab des Druiden"
                },

		 // ShowTip

                {
                    "Switch your form to slide.",
                    "Wechsle deinen \nAggregatzustand auf Gleiten."
                },
                {
                    "Make your way to the portal to go to the next level.",
                    "Erreiche das Portal, \num zum nächsten Level zu gelangen."
                },
                {
                    "Gather magic energy to open new levels.",
                    "Sammle magische Energie, \num neue Level zu öffnen."
                },
                {
                    "Switch your form to fly up.",
                    "Wechsle deinen Aggregatzustand auf Steigen."
                },
                {
                    "Gather full collection to unlock bonus level.",
                    "Stelle die komplette Sammlung zusammen, \num den Bonuslevel freizuschalten."
                },

                {
                    "Switch your state of matter to stop.",
                    "Wechsle deinen Aggregatzustand auf Stopp."
                },
                {
                    "Be careful - these  platforms rotate.",
                    "Sei vorsichtig - diese Plattformen drehen sich."
                },
                {
                    "Be careful – some platforms shift.",
                    "Vorsichtig - manche Plattformen heben sich."
                },

                {
                    "Fan can blow you away in air and water forms.",
                    "Die Lüfter können dich wegpusten, \nwenn du Luft oder Wasser bist."
                },
                {
                    "Beware of fire in air and water forms.",
                    "Hüte dich vor Feuer, \nwenn du Luft oder Wasser bist."
                },
                {
                    "If you get in teleport, you will continue your  movement , but elsewhere.",
                    "Betrete den Teleport, um zu einem \nanderen Standort zu gelangen."
                },
                {
                    "The color of the teleport indicates the direction in which you will travel.",
                    "Die Farbe des Teleports weist \nauf die Richtung hin, in die du reisen wirst."
                },
                {
                    "Laser`s beam is dangerous to any form. Don’t get into it!",
                    "Der Laserstrahl ist zu jeder Zeit gefährlich.  \nWeiche ihm aus!"
                },
                {
                    "They can`t harm stone form.",
                    "Die Feuerbälle können dir als \nStein nichts anhaben."
                },
                {
                    "Shoots fireballs!",
                    "Schieße mit Feuerbällen!"
                },
                {
                    "He will pull stone form only.",
                    "Magnetisiert nur Stein."
                },

		 // OldShopMenu
                {"Purchase a beaker with magic energy clots",
                    "Kaufe einen Becher mit magischen Energieklumpen"},
                {"Purchase a bulb with magic energy clots",
                    "Kaufe einen Glaskolben mit magischen Energieklumpen"},
                {"Purchase a tank with magic energy clots",
                    "Kaufe einen Tank mit magischen Energieklumpen"},
                {
                    "Beautiful 3D graphics!","Wunderschöne 3D-Grafik!"
                },
                {
                    "Cute characters!","Süße Charaktere!"
                },
                {
                    "Innovative game mechanics! Alternate between different states of matter!","Innovative Spielmechanik! Wechsel zwischen verschiedenen Aggregatzuständen!"
                },
                {
                    "Over 50 levels!","Über 50 Level!"
                },
                {
                    "Lots of interactive elements!","Viele interaktive Elemente!"
                },
                {
                    "Far, far away in a magic tower...","Weit weit entfernt in einem magischen Turm..."
                },
                {
                    "A powerful magician was carrying out his bizarre experiments...","Ein starker Zauberer führte bizarre Experimente durch..."
                },
                {
                    "When he created a friend!","Als er einen Freund erschaffte!"
                },
                {
                    "That is how the cute and curious Tripp was born!","So wurde der süße und neugierige Tripp geboren!"
                },
                {
                    "One day, a little goofing off...","Eines Tages hatte eine kleine Dummheit..."
                },
                {
                    "...had big consequences!","...große Folgen!!"
                },
                {
                    "Tripp was thrown all the way to the bottom of the tower!","Tripp wurde den ganzen Turm hinunter geworfen!"
                },
                {
                    "And that is where this adventure began!","Und dieses Abenteuer begann!"
                },
                {
                    "Storeroom","Lagerraum"
                },
                {
                    "Library","Bibliothek"
                },
                {
                    "Laboratory","Labor"
                },
                {
                    "Children's room","Kinderzimmer"
                },
                {
                    "Check out this game!","Sehen%20Sie%20sich%20diese%20game!"
                },
                {
                    "Game","Tripp%27s%20Adventures%20spiel"
                },
                {
                    "Loading","Laden..."
                },
                {
                    "Time","Zeit"
                },
                {
                    "Pause","Pause"
                },
	};
}
