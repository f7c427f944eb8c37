/*
 * Selects the active translation table from the chosen language and looks strings up in it. The
 * language setter must run before Translate, because workDict starts null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
	
public class LanguageController {
	static langEnum selectedLang;

	static Dictionary<string, string> workDict;
	
	public enum langEnum {
		[XmlEnum("It")] Italian,
		[XmlEnum("Fr")] French,
		[XmlEnum("De")] German,
		[XmlEnum("Nl")] Dutch,
		[XmlEnum("Ko")] Korean,
		[XmlEnum("En")] English,
		[XmlEnum("Ru")] Russian,
		[XmlEnum("Ja")] Japanese,
		[XmlEnum("Es")] Spanish,
		[XmlEnum("Zhcn")] SimplifiedChinese,
		None
	};
	
	/// <summary>
	/// Returns the input unchanged when there is no entry or the entry is empty.
	/// </summary>
	public static string Translate(string text) {
		if (!workDict.ContainsKey(text) || workDict[text] == string.Empty) {
			return text;
		} 
		return workDict[text];
	}
	
	public static langEnum language {
		get { return selectedLang; }
		set {
			// Both checks are needed. selectedLang starts as Italian, the first enum value, so a
			// first assignment of Italian still loads a table because workDict is null.
			if (selectedLang == value && workDict != null) {
				return;
			}
			selectedLang = value;
			
			// None matches no case, so the previous table stays in use.
			switch(selectedLang) {
			case langEnum.English: workDict = EnglishStrings.dictionary; break;
            case langEnum.Russian: workDict = Ru.dictionary; break;
                case langEnum.Spanish: workDict = SpanishStrings.dictionary; break;
                case langEnum.French: workDict = FrenchStrings.dictionary; break;
                case langEnum.German: workDict = GermanStrings.dictionary; break;
                case langEnum.Italian: workDict = ItalianStrings.dictionary; break;
                case langEnum.Dutch: workDict = LocalizedStrings.dictionary; break;
                case langEnum.SimplifiedChinese: workDict = ChineseTranslations.dictionary; break;
                case langEnum.Japanese: workDict = JapaneseStrings.dictionary; break;
                case langEnum.Korean: workDict = KoreanStrings.dictionary; break;
			}
		}
	}
	
}
