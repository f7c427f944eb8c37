/*
 * Builds a fixed lookup table that maps English interface text to the Japanese text that replaces
 * it, and keeps it in one public static field. The static constructor fills a local dictionary one
 * entry at a time. It assigns the local to the field only after the last Add. The runtime runs
 * that constructor once, before the field is first read, so a reader never sees a half-built
 * table. Values carry their own line breaks, padding and punctuation, so any layout they encode
 * travels with the text.
 */
using System;
using System.Collections.Generic;

public class JapaneseStrings
{
	/// <summary>
	/// Keys use the dictionary's default ordinal, case-sensitive comparer, so "yes" and "Yes" are
	/// different keys. Reading a missing key through the indexer throws KeyNotFoundException, while
	/// TryGetValue returns false.
	/// </summary>
	public static Dictionary<string, string> dictionary;

	static JapaneseStrings()
	{
		// Add throws ArgumentException on a key that is already present. Thrown inside a static
		// constructor, that becomes a TypeInitializationException on every later use of this
		// class, so each new entry needs a key not used anywhere above.
		Dictionary<string, string> d = new Dictionary<string, string>();
		d.Add("Custom cursor", "カスタムカーソル");
		d.Add("Window mode", "ウィンドウモード");
		d.Add("Full screen mode", "フルスクリーンモード");
		d.Add("Options", "オプション");
		// The value embeds \n to split the translated sentence over two lines, while its key stays
		// on one line. Lookups always use the unbroken English text.
		d.Add("Do you really want to leave the game?", "あなたは本当にゲームを終了\nしてもよろしいですか？");
		d.Add("Coming soon", "すぐに\n来る");
		d.Add("Are you sure you want to start a new game? The game progress will be lost!", "新しいゲームを開始しますか?\nゲームの進行状況が消\n去されます！");
		d.Add("Do you want to unlock the bonus level for… ?", "… のボーナスレベルをロック\n解除しますか？");
		d.Add("Do you want to unlock all bonus levels for… ?", "… の全ボーナスレベルをロック\n解除しますか？");
		d.Add("Restore", "リストア");
		d.Add("Cancel", "キャンセル");
		d.Add("Score", "スコア");
		d.Add("Are you sure?", "本当に？");
		d.Add("Really?", "マジで？");
		// Here the key itself contains \n, so a lookup finds this entry only if it passes that
		// exact newline between the two sentences.
		d.Add("You must gather more energy.\nDo you want to buy it?", "あなたは十分に魔法のクラ\nスターを持っていない。\n購入したいですか?");
		d.Add("Programmers", "プログラマ");
		// Names map to themselves. There is no fallback inside this table, so without an entry an
		// indexer lookup of the name would throw.
		d.Add("Kirill Vashkov", "Kirill Vashkov");
		d.Add("Pavel Vashkov", "Pavel Vashkov");
		d.Add("Ilya Morvin", "Ilya Morvin");
		d.Add("Roman Fedorin", "Roman Fedorin");
		d.Add("Vera Kalinova", "Vera Kalinova");
		d.Add("Olga Serebrina", "Olga Serebrina");
		d.Add("Boris Lentov", "Boris Lentov");
		d.Add("Yuri Tamarin", "Yuri Tamarin");
		d.Add("Shop", "ショップ");
		d.Add("Collections", "コレクション");
		d.Add("Achievements", "成績");
		d.Add("Back", "戻る");
		d.Add("New game", "新しいゲーム");
		d.Add("Continue", "続行");
		d.Add("Buy full version", "完全版を購入");
		d.Add("Extras", "エクストラ");
		d.Add("Options/Settings", "オプション/設定");
		d.Add("Credits", "クレジット");
		// Keys must match character for character, spelling included, so this entry is found only
		// with the key exactly as written here.
		d.Add("Help/Contols", "ヘルプ/操作");
		d.Add("Options/Preferences", "オプション/基本設定");
		d.Add("Play", "プレイ");
		d.Add("Scores/Awards", "スコア/アワード");
		d.Add("OpenFeint/game center", "OpenFeint / game center");
		d.Add("subscribe", "登録");
		d.Add("invite a friend", "友人を招待");
		d.Add("more games", "その他のゲーム");
		d.Add("Facebook/Twitter", "Facebook/Twitter");
		d.Add("not enough magic energy", "マジックエネルギーが不足しています");
		d.Add("yes", "はい");
		d.Add("no", "いいえ");
		d.Add("replay", "リプレイ");
		d.Add("back to level select", "戻ってレベルを選択");
		d.Add("Sound on/off", "サウンドオン／オフ");
		d.Add("Music on/off", "ミュージックオン／オフ");
		d.Add("Dalvetra newsletter", "Alawarニュースレター");
		d.Add("Rate the game", "ゲームの評価");
		d.Add("buy", "購入");
		d.Add("Purchases are automatically added to the account used to buy them.", "購入は支払い用に自動的に使用中のアカウントに追加されます。");
		d.Add("Bonus", "ボーナス");
		d.Add("Close", "終了");
		d.Add("Skip", "スキップ");
		d.Add("External data downloading via wi-fi", "Wi-Fi経由で外部データをダウンロードする");
		d.Add("Download now", "今すぐダウンロード");
		d.Add("Download later", "後でダウンロード");
		d.Add("Rate the app", "アプリの評価");
		d.Add("Rate it now", "今すぐ評価");
		d.Add("Remind me later", "後で通知する");
		d.Add("Confirm Your In-App Purchase", "アプリ内課金の確認");
		// This key is added alongside "Cancel" without Add throwing, so the two keys must differ
		// in at least one character. Only the exact same character sequence reaches this entry.
		d.Add("Сancel", "キャンセル");
		d.Add("Ok", "OK");
		d.Add("Dalvetra Entertainment, Inc.:", "Dalvetra Entertainment, Inc.:");
		// Role labels end in their own separator, either " -" or a full-width colon. The names
		// that follow carry list punctuation: an ideographic comma on the first two artists and a
		// period on the last. Credit text built from these values therefore needs no separators of
		// its own.
		d.Add("General Producer", "総合プロデューサー -");
		d.Add("Gleb Norin", "Gleb Norin");
		d.Add("Art-Producer", "アート - プロデューサー：");
		d.Add("Stepan Aravin", "Stepan Aravin");
		d.Add("Co-producer", "共同プロデューサー：");
		d.Add("Lev Dorokhin", "Lev Dorokhin");
		d.Add("Steel Steed:", "Sample Studio：");
		d.Add("Game Director", "ゲームディレクター -");
		d.Add("Timur Belsky", "Timur Belsky");
		d.Add("Game Design", "ゲームデザイン -");
		d.Add("Lead Artist", "リードアーティスト -");
		d.Add("Artem Volnov", "Artem Volnov");
		d.Add("Artists", "アーティスト -");
		d.Add("Egor Listov", "Egor Listov、");
		d.Add("Nina Sorova", "Nina Sorova、");
		d.Add("Lidia Marova", "Lidia Marova.");
		d.Add("3D modeling and animation", "3Dモデリング& \n アニメーション");
		d.Add("Viktor Zelin", "Viktor Zelin");
		d.Add("Lead Programmer", "リードプログラマー -");
		d.Add("Level Design", "レベルデザイン -");
		d.Add("Fedor Tverin", "Fedor Tverin");
		d.Add("Music and Sound", "音楽&音声");
		d.Add("On the way home", "帰宅途中");
		d.Add("Pass the first floor", "最初の階をクリアする");
		d.Add("Collected the maximum", "最大値の収集");
		// " \n " puts a space at the end of the first line and at the start of the second. The
		// same pattern recurs in the achievement texts below, and those spaces are part of the
		// stored text.
		d.Add("Pass the first floor collecting maximum magic energy", "最大のマジックエネルギ \n ーを獲得し、1階をクリアする");
		d.Add("Half way passed", "半分クリア");
		d.Add("Pass the second floor", "2階をクリアする");
		d.Add("Mystery solved", "謎が解けました");
		d.Add("Pass the fourth floor", "4階をクリアする");
		d.Add("Burst of energy", "エネルギーバースト");
		d.Add("Collect 30 magic energy clots", "マジックエネルギー \n クロットを30集める");
		d.Add("Mega-power", "メガパワー");
		d.Add("Collect 55 magic energy clots", "マジックエネルギー \n クロットを55集める");
		d.Add("Ultra-power", "ウルトラパワー");
		d.Add("Collect 100 magic energy clots", "マジックエネルギー \n クロットを100集める");
		d.Add("Omnipotent", "全知全能");
		d.Add("Collect every magic energy clot", "マジックエネルギー \n クロットを集める");
		d.Add("First find", "最初の発見");
		d.Add("Gather your first collectible", "最初のグッズ収集");
		d.Add("Highly prized trinket", "大切なアクセサリー");
		d.Add("Assemble the first full collection", "最初の完全なコレク \n ションを組み立てる");
		d.Add("Hodgepodge", "寄せ集め");
		d.Add("Assemble three full collections", "3つの完全なコレク \n ションを組み立てる");
		d.Add("Nothing skipped", "スキップなし");
		d.Add("Assemble every collection", "すべてのコレク \n ションを組み立てる");
		d.Add("Firefighter", "ファイアファイター");
		// This key has two spaces before "100", as does the "60 times" key further down. A lookup
		// with a single space misses the entry.
		d.Add("Fly through or stand in the flames of  100 fire books", "100冊の本が燃える炎の \n 中で、駆け抜けて持ちこたよう");
		d.Add("Invulnerable", "無敵");
		d.Add("Dodge 100 fire shots", "100発のファイア  \n  ーショットをかわす");
		d.Add("Ever-changing", "変幻自在");
		d.Add("Change your state  60 times during the completion of one level", "1レベルをクリアするまでに\nのに自分の状態を60回変更します");
		d.Add("Hasty", "苛立ち");
		d.Add("Buy extra magical energy clots", "追加のマジックエネルギー \n クロットを購入する");
		d.Add("Nimble", "軽快");
		d.Add("Complete all of the first-floor levels in time", "制限時間内に1階の全 \n レベルを完了します");
		d.Add("Swift", "俊足");
		d.Add("Complete all of the second-floor levels in time", "制限時間内に2階の全 \n レベルを完了します");
		d.Add("Agile", "機敏");
		d.Add("Complete all of the third-floor levels in time", "制限時間内に3階の全 \n レベルを完了します");
		d.Add("Jet", "高速");
		d.Add("Complete all of the fourth-floor levels in time", "制限時間内に4階の全 \n レベルを完了します");
		d.Add("Super high speed", "超高速");
		d.Add("Complete all floors in time", "制限時間内にすべての階 \n の全レベルを完了します");
		d.Add("To see more, tap on the magnifying glass.", "その他を参照するには虫メガネをタップします");
		d.Add("Demon's Torn Slippers", "悪魔のトーンのスリッパ");
		d.Add("Fairy's Battered Slippers", "妖精のボロボロのスリッパ");
		d.Add("Unicorn's Leaky Slippers", "ユニコーンの水漏れスリッパ");
		d.Add("Songbird statue", "鳴き鳥の像");
		d.Add("Ancient Turtle Statue", "古い亀の像");
		d.Add("Spitting Frog Statue", "毒カエルの像");
		d.Add("Favorite Soother", "お気に入りのおしゃぶり");
		d.Add("Ancient Beanbag", "古いガラガラ");
		d.Add("Rubber Duck", "ゴムのアヒル");
		d.Add("Invisibility Oil", "透明オイル");
		d.Add("Toothache Elixir", "歯痛の薬");
		d.Add("Love Potion", "愛の妙薬");
		d.Add("Fairy's Magic Wand", "妖精の魔法の杖");
		d.Add("Arch Mage's Scepter", "アーチ魔道士の杖");
		d.Add("Druid's Staff", "ドルイドの杖");
		d.Add("Switch your form to slide.", "物質の状態を切り替えてスライドします。");
		d.Add("Make your way to the portal to go to the next level.", "ポータルまで進んで、次のレベルに進みます。");
		d.Add("Gather magic energy to open new levels.", "マジックエネルギーを集めて新しいレベルに進みます。");
		d.Add("Switch your form to fly up.", "物質の状態を切り替えて登ります。");
		d.Add("Gather full collection to unlock bonus level.", "コレクション収集を完成させ、\nボーナスレベルのロックを解除します。");
		d.Add("Switch your state of matter to stop.", "物質の状態を切り\n替えて停止します。");
		d.Add("Be careful - these  platforms rotate.", "注意 - このプラット\nフォームは回転します。");
		d.Add("Be careful – some platforms shift.", "注意 - このプラットフォ\nームは入れ替わります。");
		d.Add("Fan can blow you away in air and water forms.", "空気や水の中にいて\nも扇風機の風で飛ばされます。");
		d.Add("Beware of fire in air and water forms.", "空気や水の中にいても\n火には注意してください。");
		d.Add("If you get in teleport, you will continue your  movement , but elsewhere.", "テレポートを使って\n別の場所に移動します。");
		d.Add("The color of the teleport indicates the direction in which you will travel.", "テレポートの色は移動\n先の場所と方向を示しています。");
		// The key mixes a backtick in "Laser`s" with a typographic apostrophe in "Don’t". The
		// rotating and shifting platform keys above also differ, one using a hyphen and the other
		// a dash. All must be matched exactly.
		d.Add("Laser`s beam is dangerous to any form. Don’t get into it!", "レーザービームは、いつも\n危険です。避けてください！");
		d.Add("They can`t harm stone form.", "ストーンに変身するとファ\nイアボールは利きません。");
		d.Add("Shoots fireballs!", "ファイアボール発射！");
		d.Add("He will pull stone form only.", "磁石ストーンのみです。");
		d.Add("Purchase a beaker with magic energy clots", "マジックエネルギークロットでビーカーを購入する");
		d.Add("Purchase a bulb with magic energy clots", "マジックエネルギークロットでフラスコを購入する");
		d.Add("Purchase a tank with magic energy clots", "マジックエネルギークロットでタンクを購入する");
		d.Add("Beautiful 3D graphics!", "美しい3Dグラフィック！");
		d.Add("Cute characters!", "かわいいキャラクター！");
		d.Add("Innovative game mechanics! Alternate between different states of matter!", "斬新なゲームメカニック！物質を様々な状態に変換！");
		d.Add("Over 50 levels!", "50以上のレベル設定！");
		d.Add("Lots of interactive elements!", "たくさんのインタラクティブな要素！");
		d.Add("Far, far away in a magic tower...", "はるか遠くのマジックタワー...");
		d.Add("A powerful magician was carrying out his bizarre experiments...", "強力なマジシャンが奇怪な実験を開始しました...");
		d.Add("When he created a friend!", "彼に友達ができた時です！");
		d.Add("That is how the cute and curious Tripp was born!", "こうして可愛くて好奇心旺盛なトリップが生まれたのです！");
		d.Add("One day, a little goofing off...", "そんなある日、トリップは少しぶらぶらしていました...");
		d.Add("...had big consequences!", "...信じられない事態が待ち受けていました！");
		d.Add("Tripp was thrown all the way to the bottom of the tower!", "トリップは、タワーの底へ投げ飛ばされてしまったのです！");
		d.Add("And that is where this adventure began!", "そして今、この冒険が始まりです！");
		d.Add("Storeroom", "倉庫");
		d.Add("Library", "図書館");
		d.Add("Laboratory", "研究室");
		d.Add("Children's room", "子供部屋");
		// These two values are stored already percent-encoded, so they are in URL form rather than
		// display form. Both are identical in the Korean table.
		d.Add("Check out this game!", "Check%20out%20this%20game!");
		d.Add("Game", "Tripp%27s%20Adventures%20game");
		d.Add("Loading", "積載\u3000");
		d.Add("Time", "時間");
		d.Add("Pause", "休止");
		// The field is set only after every Add has succeeded. If any Add throws, the field is
		// never assigned.
		JapaneseStrings.dictionary = d;
	}
}
