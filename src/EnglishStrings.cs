/*
 * Builds a one-time lookup table that maps English source phrases, used as keys, to the English
 * text shown on screen. The static constructor fills a local dictionary with one Add call per
 * phrase and only then publishes it through the public static field, so that field is null until
 * the constructor has finished. Most values equal their keys. The values that differ insert \n
 * line breaks, change wording, case or trailing spacing, or hold percent-encoded text. Callers
 * fetch text by passing the exact key string.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// Has no instance state: all of its text lives in the static dictionary field, so it is used as
/// EnglishStrings.dictionary rather than through instances.
/// </summary>
public class EnglishStrings
{
    /// <summary>
    /// Shared table keyed by the English phrase. The default string comparer is ordinal and
    /// case-sensitive, so spacing, punctuation, letter case and any embedded \n in a key must match
    /// character for character. Indexing with an absent key throws KeyNotFoundException, while
    /// TryGetValue returns false instead.
    /// </summary>
    public static Dictionary<string, string> dictionary;
    /// <summary>
    /// Runs once, before the first access to a static member of the class. If any Add throws, the
    /// runtime wraps the exception in TypeInitializationException, and later uses of the type fail
    /// instead of reading a partly built table.
    /// </summary>
    static EnglishStrings()
    {
        // Filled under a local name and assigned to the field only at the end, so the field stays
        // null unless every Add below has succeeded.
        Dictionary<string, string> d = new Dictionary<string, string>();
        // Dictionary.Add throws ArgumentException when a key is already present, so each key may
        // appear only once in this method. Listing a phrase a second time, for instance under
        // another section heading, breaks the whole type rather than replacing the earlier entry.
        d.Add("Custom cursor", "Custom cursor");
        d.Add("Window mode", "Window mode");
        d.Add("Full screen mode", "Full screen mode");
        d.Add("Options", "Options");
        // The value splits the sentence over two lines with \n. The space after the break is kept,
        // so the second line starts with a space.
        d.Add("Do you really want to leave the game?", "Do you really want\n to leave the game?");
        // Even a two-word phrase is broken onto two lines in the value, while the key stays on one
        // line; line breaks belong to the shown text, not to the lookup identifier.
        d.Add("Coming soon", "Coming\nsoon");
        d.Add("Are you sure you want to start a new game? The game progress will be lost!", "Are you sure you want to\nstart a new game?\nThe game progress will be lost!");
        // The key contains a single ellipsis character, not three periods, so a caller must pass
        // that same character for the lookup to match.
        d.Add("Do you want to unlock the bonus level for… ?", "Do you want to\nunlock the bonus level for… ?");
        d.Add("Do you want to unlock all bonus levels for… ?", "Do you want to\nunlock all bonus levels for… ?");
        d.Add("Restore", "Restore");
        d.Add("Cancel", "Cancel");
        d.Add("Score", "Score");
        d.Add("Are you sure?", "Are you sure?");
        d.Add("Really?", "Really?");
        // This key itself contains a \n, and the value rewords the question, so the displayed text
        // is not a copy of the key. Callers must pass the key with its newline included.
        d.Add("You must gather more energy.\nDo you want to buy it?", "You do not have enough magic clusters.\n Want to buy?");
        //credits
        d.Add("Pavel Orlin", "Pavel Orlin");
        // Credit names map to themselves. An identical value still has to be added, because
        // reading an absent key with the indexer throws rather than falling back to the key.
        d.Add("Roman Orlin", "Roman Orlin");
        d.Add("Gleb Tamarin", "Gleb Tamarin");
        d.Add("Programmers", "Programmers");
        d.Add("Ilya Vorsin", "Ilya Vorsin");
        d.Add("Vera Lomova", "Vera Lomova");
        d.Add("Shop", "Shop");
        d.Add("Collections", "Collections");
        d.Add("Achievements", "Achievements");
        //main menu
        d.Add("Back", "Back");
        // Menu keys such as "Options/Settings" and "Options/Preferences" are separate entries; the
        // slash is just part of the key text.
        d.Add("New game", "New game");
        d.Add("Continue", "Continue");
        d.Add("Buy full version", "Buy full version");
        d.Add("Extras", "Extras");
        d.Add("Options/Settings", "Options/Settings");
        d.Add("Credits", "Credits");
        d.Add("Help/Contols", "Help/Contols");
        d.Add("Options/Preferences", "Options/Preferences");
        d.Add("Play", "Play");
        d.Add("Scores/Awards", "Scores/Awards");
        d.Add("OpenFeint/game center", "OpenFeint/game center");
        d.Add("subscribe", "subscribe");
        d.Add("invite a friend", "invite a friend");
        d.Add("more games", "more games");
        d.Add("Facebook/Twitter", "Facebook/Twitter");
        //level menu
        d.Add("not enough magic energy", "not enough magic energy");
        // Short keys like "yes" and "no" are lowercase. Because lookups are case-sensitive, "Yes"
        // would not find this entry.
        d.Add("yes", "yes");
        d.Add("no", "no");
        d.Add("replay", "replay");
        d.Add("back to level select", "back to level select");
        d.Add("Sound on/off", "Sound on/off");
        d.Add("Music on/off", "Music on/off");
        d.Add("Dalvetra newsletter", "Dalvetra newsletter");
        d.Add("Rate the game", "Rate the game");
        //shop
        d.Add("buy", "Buy");
        // The key is the full sentence, so any change to its wording has to be made identically
        // here and in every lookup that passes it.
        d.Add("Purchases are automatically added to the account used to buy them.", "Purchases are automatically added to the account used to buy them.");
        //store
        d.Add("Bonus", "Bonus");
        //bonus screen
        d.Add("Close", "Close");
        d.Add("Skip", "Skip");
        //wi fi
        d.Add("External data downloading via wi-fi", "External data downloading via wi-fi");
        d.Add("Download now", "Download now");
        d.Add("Download later", "Download later");
        d.Add("Rate the app", "Rate the app");
        d.Add("Rate it now", "Rate it now");
        d.Add("Remind me later", "Remind me later");
        d.Add("Confirm Your In-App Purchase", "Confirm Your In-App Purchase");
        // This key is kept apart from the "Cancel" key added earlier. Add would throw if the two
        // strings were equal, so a lookup with either spelling returns its own entry.
        d.Add("Сancel", "Сancel");
        d.Add("Ok", "Ok");
        //credits
        d.Add("Dalvetra Entertainment, Inc.:", "Dalvetra Entertainment, Inc.:");
        d.Add("Kirill Savin", "Kirill Savin");
        d.Add("General Producer", "General Producer");
        d.Add("Boris Lanin", "Boris Lanin");
        d.Add("Egor Rudin", "Egor Rudin");
        d.Add("Art-Producer", "Art-Producer");
        d.Add("Stepan Kulik", "Stepan Kulik");
        d.Add("Co-producer", "Co-producer");
        d.Add("Timur Belov", "Timur Belov");
        // Here the value is different text from the key, so the key acts only as an identifier for
        // this credits heading and is not what appears on screen.
        d.Add("Steel Steed:", "Blue Harbor Games:");
        d.Add("Game Director", "Game Director");
        d.Add("Artem Zorin", "Artem Zorin");
        d.Add("Game Design", "Game Design");
        d.Add("Lead Artist", "Lead Artist");
        d.Add("Olga Fedina", "Olga Fedina");
        d.Add("Lev Gromov", "Lev Gromov");
        d.Add("Artists", "Artists");
        d.Add("Fedor Lyubin", "Fedor Lyubin");
        d.Add("Inna Sokol", "Inna Sokol");
        d.Add("Zoya Mirova", "Zoya Mirova");
        // The \n breaks this role title over two lines in the shown text, while the key stays on
        // one line.
        d.Add("3D modeling and animation", "3D modeling\n and animation");
        d.Add("Vadim Tenin", "Vadim Tenin");
        d.Add("Lead Programmer", "Lead Programmer");
        d.Add("Level Design", "Level Design");
        d.Add("Yuri Dalin", "Yuri Dalin");
        d.Add("Music and Sound", "Music and Sound");
        //achivments
        //ach01
        d.Add("On the way home", "On the way home");
        d.Add("Pass the first floor", "Pass the first floor");
        d.Add("Collected the maximum", "Collected the maximum");
        // Achievement descriptions often carry \n only in the value, so keys stay single-line
        // while the shown text wraps at fixed points.
        d.Add("Pass the first floor collecting maximum magic energy", "Pass the first floor\n collecting maximum magic energy");
        //ach02
        d.Add("Half way passed", "Half way passed");
        d.Add("Pass the second floor", "Pass the second floor");
        //ach03
        d.Add("Mystery solved", "Mystery solved");
        d.Add("Pass the fourth floor", "Pass the fourth floor");
        //ach04
        d.Add("Burst of energy", "Burst of energy");
        // The value breaks after "magic " and leaves a trailing space at the end of the first
        // line. The count 30 is literal text, not a number formatted in at run time.
        d.Add("Collect 30 magic energy clots", "Collect 30 magic \n energy clots");
        //ach05
        d.Add("Mega-power", "Mega-power");
        d.Add("Collect 55 magic energy clots", "Collect 55 magic \n energy clots");
        //ach06
        d.Add("Ultra-power", "Ultra-power");
        d.Add("Collect 100 magic energy clots", "Collect 100 magic \n energy clots");
        //ach07
        d.Add("Omnipotent", "Omnipotent ");
        d.Add("Collect every magic energy clot", "Collect every magic \n energy clot");
        //ach08
        d.Add("First find", "First find");
        d.Add("Gather your first collectible", "Gather your first collectible");
        //ach09
        d.Add("Highly prized trinket", "Highly prized trinket");
        d.Add("Assemble the first full collection", "Assemble the first \n full collection");
        //ach10
        d.Add("Hodgepodge", "Hodgepodge");
        d.Add("Assemble three full collections", "Assemble three full collections");
        //ach11
        d.Add("Nothing skipped", "Nothing skipped");
        d.Add("Assemble every collection", "Assemble every collection");
        //ach12
        d.Add("Firefighter", "Firefighter");
        // The key has two spaces before "100" and the value has one, so a caller must pass the
        // doubled space to match this entry.
        d.Add("Fly through or stand in the flames of  100 fire books", "Fly through or stand in the flames \n of 100 fire books");
        //ach13
        d.Add("Invulnerable", "Invulnerable");
        d.Add("Dodge 100 fire shots", "Dodge 100 fire shots");
        //ach14
        d.Add("Ever-changing", "Ever-changing");
        // Both key and value keep the doubled space before "60". The value adds two breaks, so it
        // is shown on three lines.
        d.Add("Change your state  60 times during the completion of one level", "Change your state  60 times\n during the completion \n of one level");
        //ach15
        d.Add("Hasty", "Hasty");
        d.Add("Buy extra magical energy clots", "Buy extra magical energy clots");
        //ach16
        d.Add("Nimble", "Nimble");
        d.Add("Complete all of the first-floor levels in time", "Complete all of the first-floor \n levels in time");
        //ach17
        d.Add("Swift", "Swift");
        d.Add("Complete all of the second-floor levels in time", "Complete all of the second-floor \n levels in time");
        //ach18
        d.Add("Agile", "Agile");
        d.Add("Complete all of the third-floor levels in time", "Complete all of the third-floor \n levels in time");
        //ach19
        d.Add("Jet", "Jet");
        d.Add("Complete all of the fourth-floor levels in time", "Complete all of the fourth-floor \n levels in time");
        //ach20
        d.Add("Super high speed", "Super high speed");
        d.Add("Complete all floors in time", "Complete all floors in time");
        //ach21
        d.Add("To see more, tap on the magnifying glass.", "To see more tap the magnifying glass.");
        //collections
        //col01
        d.Add("Demon's Torn Slippers", "Demon's Torn Slippers");
        d.Add("Fairy's Battered Slippers", "Fairy's Battered Slippers");
        d.Add("Unicorn's Leaky Slippers", "Unicorn's Leaky Slippers");
        //col02
        d.Add("Songbird statue", "Songbird statue");
        d.Add("Ancient Turtle Statue", "Ancient Turtle Statue");
        d.Add("Spitting Frog Statue", "Spitting Frog Statue");
        //col03
        d.Add("Favorite Soother", "Favorite Soother");
        d.Add("Ancient Beanbag", "Ancient Beanbag");
        d.Add("Rubber Duck", "Rubber Duck");
        //col04
        d.Add("Invisibility Oil", "Invisibility Oil");
        d.Add("Toothache Elixir", "Toothache Elixir");
        d.Add("Love Potion", "Love Potion");
        //col05
        d.Add("Fairy's Magic Wand", "Fairy's Magic Wand");
        d.Add("Arch Mage's Scepter", "Arch Mage's Scepter");
        d.Add("Druid's Staff", "Druid's Staff");
        //hits
        //hit01
        d.Add("Switch your form to slide.", "Switch your form to slide.");
        //hit02
        d.Add("Make your way to the portal to go to the next level.", "Make your way to the portal to go to \nthe next level.");
        //hit03
        d.Add("Gather magic energy to open new levels.", "Gather magic energy to open new levels.");
        //hit04
        d.Add("Switch your form to fly up.", "Switch your form to fly up.");
        //hit05
        d.Add("Gather full collection to unlock bonus level.", "Gather full collection to unlock bonus level.");
        //hit06
        d.Add("Switch your state of matter to stop.", "Switch your state of matter to stop.");
        //hit07
        d.Add("Be careful - these  platforms rotate.", "Be careful - these  platforms rotate.");
        //hit08
        d.Add("Be careful – some platforms shift.", "Be careful – some platforms shift.");
        //hit09
        d.Add("Fan can blow you away in air and water forms.", "Fan can blow you away in air and water forms.");
        //hit10
        d.Add("Beware of fire in air and water forms.", "Beware of fire in air and water forms.");
        //hit11
        d.Add("If you get in teleport, you will continue your  movement , but elsewhere.", "If you get in teleport, you will continue \nyour  movement, but elsewhere.");
        //hit12
        d.Add("The color of the teleport indicates the direction in which you will travel.", "The color of the teleport indicates \nthe direction in which you will travel.");
        //hit13
        d.Add("Laser`s beam is dangerous to any form. Don’t get into it!", "Laser`s beam is dangerous to any form. \nDon’t get into it!");
        //hit14
        d.Add("They can`t harm stone form.", "They can`t harm stone form.");
        //hit15
        d.Add("Shoots fireballs!", "Shoots fireballs!");
        //hit16
        d.Add("He will pull stone form only.", "He will pull stone form only.");

        //promo screens
        d.Add("Purchase a beaker with magic energy clots", "Purchase a beaker with magic energy clots");
        // Promo lines have no \n set here, unlike most longer strings in this table, so any
        // wrapping is left to whatever displays them.
        d.Add("Purchase a bulb with magic energy clots", "Purchase a bulb with magic energy clots");
        d.Add("Purchase a tank with magic energy clots", "Purchase a tank with magic energy clots");
        d.Add("Beautiful 3D graphics!", "Beautiful 3D graphics!");
        d.Add("Cute characters!", "Cute characters!");
        d.Add("Innovative game mechanics! Alternate between different states of matter!", "Innovative game mechanics! Alternate between different states of matter!");
        // The level count is fixed text in both key and value and is not computed from any level
        // data.
        d.Add("Over 50 levels!", "Over 50 levels!");
        d.Add("Lots of interactive elements!", "Lots of interactive elements!");

        //story
        d.Add("Far, far away in a magic tower...", "Far, far away in a magic tower...");
        // Story captions are kept as one line each in both key and value. Their ellipses here are
        // three periods, unlike the single ellipsis character used in the bonus-level keys above.
        d.Add("A powerful magician was carrying out his bizarre experiments...", "A powerful magician was carrying out his bizarre experiments...");
        d.Add("When he created a friend!", "When he created a friend!");
        d.Add("That is how the cute and curious Tripp was born!", "That is how the cute and curious Tripp was born!");
        d.Add("One day, a little goofing off...", "One day, a little goofing off...");
        d.Add("...had big consequences!", "...had big consequences!");
        d.Add("Tripp was thrown all the way to the bottom of the tower!", "Tripp was thrown all the way to the bottom of the tower!");
        d.Add("And that is where this adventure began!", "And that is where this adventure began!");

        //world names
        d.Add("Storeroom", "Storeroom");
        d.Add("Library", "Library");
        d.Add("Laboratory", "Laboratory");
        d.Add("Children's room", "Children's room");

        //share game
        d.Add("Check out this game!", "Check%20out%20this%20game!");
        // This value and the "Check out this game!" value are the only entries in this table
        // stored percent-encoded, with %20 for a space and %27 for an apostrophe. Shown raw, they
        // would display the escape codes.
        d.Add("Game", "Tripp%27s%20Adventures%20game");
        //video
        d.Add("Loading", "Loading...");
        d.Add("Time", "Time");
        d.Add("Pause", "Pause");
        // Published only after the last Add, so anything reading the field sees the complete
        // table.
        dictionary = d;
    }
}
