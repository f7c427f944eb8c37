/*
 * Maps English UI, credits, achievement, tutorial, store and intro-story text to Dutch display
 * strings through one static dictionary keyed by the exact English source text. The static
 * constructor fills every entry before the class's static field is first used, and the class has
 * no other code that reads or changes it. Callers look up a translation by passing the identical
 * English string. A missing key throws with the indexer and returns false with TryGetValue. Values
 * come back exactly as stored, including embedded line breaks, trailing spaces and punctuation.
 */
using System;
using System.Collections.Generic;

public class LocalizedStrings
{
    /// <summary>
    /// Uses the default string comparer, so matching is ordinal and case-sensitive: "yes" and "Yes"
    /// would be different keys, and every space, dash, apostrophe and line break in a key must
    /// match character for character. The field is public and not readonly, so code elsewhere can
    /// add entries or replace the instance; this class only seeds it.
    /// </summary>
    public static Dictionary<string, string> dictionary = new Dictionary<string, string>();
    /// <summary>
    /// Each line writes through the indexer rather than Add, so a repeated key replaces the earlier
    /// value instead of throwing, and the last assignment for a key wins. A static constructor runs
    /// once per type, so the table is built a single time per application domain.
    /// </summary>
    static LocalizedStrings() {
        dictionary["Custom cursor"] = "Aangepaste cursor";
        dictionary["Window mode"] = "Venster modus";
        dictionary["Full screen mode"] = "Volledig scherm";
        dictionary["Options"] = "Opties";
        // The "\n" in the value is a newline escape in a regular string literal, so the Dutch text
        // comes back split over two lines while the English key stays on one.
        dictionary["Do you really want to leave the game?"] = "Wil je echt het \nspel wilt verlaten?";
        dictionary["Coming soon"] = "Binnenkort";
        // Breaks the Dutch text into four short lines with "\n". The key itself has none, so a
        // caller still passes the single-line English sentence.
        dictionary["Are you sure you want to start a new game? The game progress will be lost!"] = "Weet je zeker dat je een\nnieuw spel wilt starten?\nJe huidige voortgang\ngaat verloren!";
        // The key ends with a single ellipsis character before the question mark, whereas the
        // value uses three periods. A lookup typed with three periods would not find this entry,
        // and the same holds for the next line.
        dictionary["Do you want to unlock the bonus level for… ?"] = "Wil je het bonuslevel\nvrijspelen voor... ?";
        dictionary["Do you want to unlock all bonus levels for… ?"] = "Wil je alle bonuslevels\nvrijspelen voor... ?";
        dictionary["Restore"] = "Herstellen";
        dictionary["Cancel"] = "Annuleren";
        // Entries whose value equals the key, like this one, still matter: without them an indexer
        // lookup for that word would throw instead of returning the unchanged text.
        dictionary["Score"] = "Score";
        dictionary["Are you sure?"] = "Weet je het zeker?";
        dictionary["Really?"] = "Echt waar?";
        // This key contains a newline of its own, so the caller's string must include that break
        // to match. The value spreads over three lines instead of two.
        dictionary["You must gather more energy.\nDo you want to buy it?"] = "Je hebt niet genoeg\nmagische energieklonten.\nWilt u kopen?";
        dictionary["Programmers"] = "Programmeurs";
        // Names in the credits map to themselves, so an indexer lookup on a name returns it
        // unchanged rather than throwing.
        dictionary["Peter Valden"] = "Peter Valden";
        dictionary["Mark Olsen"] = "Mark Olsen";
        dictionary["Sam Rivers"] = "Sam Rivers";
        dictionary["Ivo Brandt"] = "Ivo Brandt";
        dictionary["Lena Hart"] = "Lena Hart";
        dictionary["Clara Wendt"] = "Clara Wendt";
        dictionary["Tom Keller"] = "Tom Keller";
        dictionary["Felix Moor"] = "Felix Moor";
        dictionary["Shop"] = "Winkel";
        dictionary["Collections"] = "Collecties";
        dictionary["Achievements"] = "Prestaties";
        dictionary["Back"] = "Terug";
        dictionary["New game"] = "Nieuwe game";
        dictionary["Continue"] = "Doorgaan";
        // Adds a line break the English key lacks, splitting the Dutch label after its second
        // word.
        dictionary["Buy full version"] = "Volledige versie\nkopen";
        dictionary["Extras"] = "Extra's";
        dictionary["Options/Settings"] = "Opties/instellingen";
        dictionary["Credits"] = "Credits";
        dictionary["Help/Contols"] = "Hulp/besturing";
        dictionary["Options/Preferences"] = "Opties/voorkeuren";
        dictionary["Play"] = "Spelen";
        dictionary["Scores/Awards"] = "Scores/prijzen";
        dictionary["OpenFeint/game center"] = "OpenFeint/Game Center";
        dictionary["subscribe"] = "aanmelden";
        dictionary["invite a friend"] = "vriend uitnodigen";
        dictionary["more games"] = "meer games";
        dictionary["Facebook/Twitter"] = "Facebook/Twitter";
        dictionary["not enough magic energy"] = "niet genoeg magische energie ";
        dictionary["yes"] = "ja";
        // The value keeps a trailing space, which is returned and counted in its length. Trimming
        // it changes the stored text for every caller.
        dictionary["no"] = "nee ";
        dictionary["replay"] = "opnieuw";
        dictionary["back to level select"] = "terug naar levelkeuze";
        dictionary["Sound on/off"] = "Geluid aan/uit";
        dictionary["Music on/off"] = "Muziek aan/uit";
        dictionary["Dalvetra newsletter"] = "Dalvetra-nieuwsbrief";
        dictionary["Rate the game"] = "Beoordeel de game";
        dictionary["buy"] = "kopen";
        // Both strings are verbatim literals, so any backslash sequence here would be kept as
        // literal characters rather than turned into a newline. This entry contains none.
        dictionary[@"Purchases are automatically added to the account used to buy them."] = @"Aankopen worden automatisch toegevoegd aan account die werd gebruikt voor aankoop.";
        dictionary["Bonus"] = "Bonus";
        dictionary["Close"] = "Sluiten";
        dictionary["Skip"] = "Overslaan";
        dictionary["External data downloading via wi-fi"] = "Externe gegevens worden gedownload via Wi-Fi";
        dictionary["Download now"] = "Download nu";
        dictionary["Download later"] = "Download later";
        dictionary["Rate the app"] = "Beoordeel de app";
        dictionary["Rate it now"] = "Beoordeel nu";
        dictionary["Remind me later"] = "Later opnieuw vragen";
        dictionary["Confirm Your In-App Purchase"] = "Aankoop vanuit app bevestigen";
        // The key on this line begins with a different character from the "Cancel" key above even
        // though they look alike. Under ordinal comparison they are two separate entries that
        // return the same text.
        dictionary["Сancel"] = "Annuleren";
        dictionary["Ok"] = "OK";
        dictionary["Dalvetra Entertainment, Inc.:"] = "Dalvetra Entertainment, Inc.: ";
        // Credit role values end with a dash, a colon or a trailing space, and several name values
        // below end with ", " or ".". That punctuation is part of what each lookup returns.
        dictionary["General Producer"] = "Algemeen producent - ";
        dictionary["Paul Reed"] = "Paul Reed ";
        dictionary["Art-Producer"] = "Producent vormgeving: ";
        dictionary["Jonas Berg"] = "Jonas Berg";
        dictionary["Co-producer"] = "Coproducent: ";
        dictionary["Erik Lind"] = "Erik Lind";
        dictionary["MelviFen:"] = "MelviFen: ";
        dictionary["Game Director"] = "Game-regie -";
        dictionary["Hugo Falk"] = "Hugo Falk";
        dictionary["Game Design"] = "Gamedesign -";
        dictionary["Lead Artist"] = "Hoofdvormgever -";
        dictionary["Nils Ward"] = "Nils Ward";
        dictionary["Artists"] = "Vormgevers -";
        dictionary["Owen Price"] = "Owen Price, ";
        dictionary["Rosa Quinn"] = "Rosa Quinn, ";
        dictionary["Vera Stone"] = "Vera Stone.";
        // The value inserts a line break followed by a leading space, neither of which appears in
        // the key.
        dictionary["3D modeling and animation"] = "3D-modellering\n en animatie -";
        dictionary["Karl Winter"] = "Karl Winter ";
        dictionary["Lead Programmer"] = "Hoofdprogrammeur -";
        dictionary["Level Design"] = "Leveldesign -";
        dictionary["Ben Shaw"] = "Ben Shaw ";
        dictionary["Music and Sound"] = "Muziek en geluid ";
        dictionary["On the way home"] = "Onderweg naar huis";
        dictionary["Pass the first floor"] = "Voltooi de eerste verdieping";
        dictionary["Collected the maximum"] = "Verzamel het maximum";
        dictionary["Pass the first floor collecting maximum magic energy"] = "Voltooi de eerste verdieping\n en verzamel maximale \n magische energie";
        dictionary["Half way passed"] = "Half voltooid";
        dictionary["Pass the second floor"] = "Voltooi de tweede verdieping";
        dictionary["Mystery solved"] = "Mysterie opgelost";
        dictionary["Pass the fourth floor"] = "Voltooi de vierde verdieping";
        dictionary["Burst of energy"] = "Energie-uitbarsting";
        // Numbers in achievement descriptions are plain text. This class does not read, check or
        // format them, so changing a target count means editing both key and value.
        dictionary["Collect 30 magic energy clots"] = "Verzamel 30 magische energieklonten";
        dictionary["Mega-power"] = "Megakracht";
        dictionary["Collect 55 magic energy clots"] = "Verzamel 55 magische energieklonten";
        dictionary["Ultra-power"] = "Ultrakracht";
        dictionary["Collect 100 magic energy clots"] = "Verzamel 100 magische energieklonten";
        dictionary["Omnipotent"] = "almachtig";
        dictionary["Collect every magic energy clot"] = "Verzamel alle magische energieklonten";
        dictionary["First find"] = "Eerste vondst";
        dictionary["Gather your first collectible"] = "Vind je eerste verzamelvoorwerp";
        dictionary["Highly prized trinket"] = "Peperduur dingetje";
        dictionary["Assemble the first full collection"] = "Stel je eerste volledige \n collectie samen";
        dictionary["Hodgepodge"] = "Mengelmoesje";
        dictionary["Assemble three full collections"] = "Stel drie volledige \n collecties samen";
        dictionary["Nothing skipped"] = "Niks overgeslagen";
        dictionary["Assemble every collection"] = "Stel alle collecties samen";
        dictionary["Firefighter"] = "Brandweerman";
        // The key contains two spaces before the number, and a lookup with a single space would
        // miss it.
        dictionary["Fly through or stand in the flames of  100 fire books"] = "Vlieg door de vlammen van\n 100 vuurboeken of ga erin staan";
        dictionary["Invulnerable"] = "Onaantastbaar";
        dictionary["Dodge 100 fire shots"] = "ontwijk 100 vuurschoten";
        dictionary["Ever-changing"] = "Altijd weer anders";
        // This key also has a doubled space before the number, and it must be reproduced exactly
        // by the caller.
        dictionary["Change your state  60 times during the completion of one level"] = "Verander je status 60 keer\n tijdens de voltooiing van een level";
        dictionary["Hasty"] = "Gehaast";
        dictionary["Buy extra magical energy clots"] = "Koop extra magische energieklonten";
        dictionary["Nimble"] = "Lichtvoetig";
        dictionary["Complete all of the first-floor levels in time"] = "Voltooi de levels van de eerste \n verdieping binnen de tijd";
        dictionary["Swift"] = "Rap";
        dictionary["Complete all of the second-floor levels in time"] = "Voltooi de levels van de tweede \n verdieping binnen de tijd";
        dictionary["Agile"] = "Vlug";
        dictionary["Complete all of the third-floor levels in time"] = "Voltooi de levels van de derde \n verdieping binnen de tijd";
        dictionary["Jet"] = "Vlot";
        dictionary["Complete all of the fourth-floor levels in time"] = "Voltooi de levels van de vierde \n verdieping binnen de tijd";
        dictionary["Super high speed"] = "Supersnel";
        dictionary["Complete all floors in time"] = "Voltooi alle levels binnen de tijd";
        dictionary["To see more, tap on the magnifying glass."] = "Tik op het vergrootglas voor meer.";
        dictionary["Demon's Torn Slippers"] = "Doornen demonslippers";
        dictionary["Fairy's Battered Slippers"] = "Beschadigde elfenslippers";
        dictionary["Unicorn's Leaky Slippers"] = "Lekkende eenhoornslippers";
        dictionary["Songbird statue"] = "Zangvogelbeeld";
        dictionary["Ancient Turtle Statue"] = "Antiek schildpadbeeld";
        dictionary["Spitting Frog Statue"] = "Spugende kikkerbeeld";
        dictionary["Favorite Soother"] = "Favoriete susser";
        dictionary["Ancient Beanbag"] = "Antieke rammelaar";
        dictionary["Rubber Duck"] = "Rubberen eendje";
        dictionary["Invisibility Oil"] = "Onzichtbare olie";
        dictionary["Toothache Elixir"] = "Tandpijnelixer";
        dictionary["Love Potion"] = "Liefdesdrankje";
        dictionary["Fairy's Magic Wand"] = "Toverstok van elfje";
        dictionary["Arch Mage's Scepter"] = "Scepter van aartsmagiër";
        dictionary["Druid's Staff"] = "Stok van druïde";
        dictionary["Switch your form to slide."] = "Verander van materie om te glijden.";
        dictionary["Make your way to the portal to go to the next level."] = "Bereik het portaal \nom naar het volgende level te gaan.";
        dictionary["Gather magic energy to open new levels."] = "Verzamel magische energie \nom nieuwe levels te openen.";
        dictionary["Switch your form to fly up."] = "Verander van materie om te stijgen.";
        dictionary["Gather full collection to unlock bonus level."] = "Verzamel de volledige collectie \nom het bonuslevel te ontgrendelen.";
        dictionary["Switch your state of matter to stop."] = "Verander van materie om te stoppen.";
        // The doubled space after "these" is part of the key. The value has only single spaces.
        dictionary["Be careful - these  platforms rotate."] = "Pas op - deze platforms draaien.";
        // The key uses an en dash where the value uses a plain hyphen, so the caller's text needs
        // the en dash to match.
        dictionary["Be careful – some platforms shift."] = "Pas op - sommige platforms verschuiven.";
        dictionary["Fan can blow you away in air and water forms."] = "Ventilatoren kunnen je wegblazen \nals je lucht of water bent.";
        dictionary["Beware of fire in air and water forms."] = "Pas op het vuur als \nje lucht of water bent.";
        // The key has two spaces before "movement" and a space before its comma, and all of them
        // must be present in the lookup string. The value is a shorter rewording split over two
        // lines.
        dictionary["If you get in teleport, you will continue your  movement , but elsewhere."] = "Ga het teleport binnen om naar \neen andere locatie te gaan.";
        dictionary["The color of the teleport indicates the direction in which you will travel."] = "De kleur van het teleport geeft \nde richting aan waarin je reist.";
        // The key mixes a backtick in its first word with a typographic apostrophe later on, and
        // both characters are part of the match. The value has two spaces before its line break.
        dictionary["Laser`s beam is dangerous to any form. Don’t get into it!"] = "De laserstraal is altijd gevaarlijk.  \nOntwijk 'm!";
        // The key spells the contraction with a backtick, not an apostrophe. The value names the
        // subject that the English key leaves implicit.
        dictionary["They can`t harm stone form."] = "Vuurballen kunnen je niet beschadigen \nals je steen bent.";
        dictionary["Shoots fireballs!"] = "Schiet met vuurballen!";
        dictionary["He will pull stone form only."] = "Magnetiseert alleen steen.";
        dictionary["Purchase a beaker with magic energy clots"] = "Koop een beker met magische energieklonten";
        dictionary["Purchase a bulb with magic energy clots"] = "Koop een flacon met magische energieklonten";
        dictionary["Purchase a tank with magic energy clots"] = "Koop een reservoir met magische energieklonten";
        dictionary["Beautiful 3D graphics!"] = "Prachtige 3D-graphics!";
        dictionary["Cute characters!"] = "Schattige personages!";
        dictionary["Innovative game mechanics! Alternate between different states of matter!"] = "Vernieuwend spelmechanisme! Wissel tussen verschillende materiën!";
        dictionary["Over 50 levels!"] = "Meer dan 50 levels!";
        dictionary["Lots of interactive elements!"] = "Heel veel interactieve onderdelen!";
        dictionary["Far, far away in a magic tower..."] = "Ver, heel ver weg in een magische toren...";
        dictionary["A powerful magician was carrying out his bizarre experiments..."] = "Verrichte een sterke tovenaar bizarre experimenten...";
        dictionary["When he created a friend!"] = "Op een dag creëerde hij een vriend!";
        dictionary["That is how the cute and curious Tripp was born!"] = "Zo werd de schattige en nieuwsgierige Tripp geboren!";
        dictionary["One day, a little goofing off..."] = "Op een dag had een potje dollen...";
        dictionary["...had big consequences!"] = "...grote gevolgen!";
        dictionary["Tripp was thrown all the way to the bottom of the tower!"] = "Tripp werd helemaal naar de bodem van de toren geslingerd!";
        dictionary["And that is where this adventure began!"] = "En daar begon zijn avontuur!";
        dictionary["Storeroom"] = "Voorraadkamer";
        dictionary["Library"] = "Bibliotheek";
        dictionary["Laboratory"] = "Laboratorium";
        dictionary["Children's room"] = "Kinderkamer";
        // This value and the next hold %20 and %27 percent-encoding escapes in place of spaces and
        // an apostrophe. Returned as is, they carry the escapes rather than the plain characters,
        // and a further percent-encoding step would turn each % into %25.
        dictionary["Check out this game!"] = "Bekijk%20dit%20spel!";
        dictionary["Game"] = "Tripp%27s%20Adventures%20spel";
        dictionary["Loading"] = "Het laden...";
        dictionary["Time"] = "Tijd";
        // Last entry. Adding a translation means adding another indexer assignment inside this
        // constructor, keyed by the exact English text that callers pass.
        dictionary["Pause"] = "Pauze";
    }
}
