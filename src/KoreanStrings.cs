/*
 * Fills a static lookup table that turns English interface text into Korean display text, keyed by
 * the exact English source string. All entries are added to a local dictionary inside the static
 * constructor, which the runtime runs once before the field is first touched. The finished table
 * is published to the field as the final step. The entries cover menus, confirmation dialogs,
 * credits, achievements, collectible names, tutorial hints, store offers and the opening story.
 * Several values keep deliberate trailing spaces, dashes or embedded newlines, so their spacing
 * belongs to the data.
 */
using System;
using System.Collections.Generic;

public class KoreanStrings
{
	/// <summary>
	/// The default comparer is ordinal and case-sensitive. Lookups therefore have to reproduce the
	/// key's case, spacing and punctuation exactly, and the indexer throws KeyNotFoundException for
	/// any key not listed.
	/// </summary>
	public static Dictionary<string, string> dictionary;

	static KoreanStrings()
	{
		// A second Add with an existing key throws ArgumentException. Inside this static
		// constructor, that would make every access to the class fail with
		// TypeInitializationException.
		Dictionary<string, string> d = new Dictionary<string, string>();
		d.Add("Custom cursor", "사용자 정의 커서");
		d.Add("Window mode", "창 모드");
		d.Add("Full screen mode", "전체 화면 모드");
		d.Add("Options", "옵션");
		d.Add("Do you really want to leave the game?", "정말로 게임을 둘까요?");
		d.Add("Coming soon", "출시 예정");
		// Three \n characters split this translation into four lines. The other confirmation
		// prompts use between one and three breaks.
		d.Add("Are you sure you want to start a new game? The game progress will be lost!", "정말로 게임을 새로\n시작하시겠습니까?\n게임 진행 내용을\n잃게 됩니다!");
		d.Add("Do you want to unlock the bonus level for… ?", "...에 대한 보너스 레벨의 잠금을\n해제하시겠습니까?");
		d.Add("Do you want to unlock all bonus levels for… ?", "...에 대한 모든 보너스 레벨의 잠금을\n해제하시겠습니까?");
		d.Add("Restore", "복구");
		d.Add("Cancel", "취소");
		d.Add("Score", "점수");
		d.Add("Are you sure?", "계속 하시겠습니까?");
		// This value ends in a tab, while the value for "no" ends in a space. That padding is
		// part of the stored text.
		d.Add("Really?", "정말?\t");
		// This key contains a newline of its own, so only a lookup string with that same newline
		// matches it.
		d.Add("You must gather more energy.\nDo you want to buy it?", "당신은 충분히 마법의\n클러스터가 없습니다.\n싶으세요?");
		d.Add("Programmers", "프로그래머");
		// Each name maps to itself. Some later names keep a trailing space or list punctuation in
		// the value, though never in the key.
		d.Add("Kirill Vashkov", "Kirill Vashkov");
		d.Add("Pavel Vashkov", "Pavel Vashkov");
		d.Add("Ilya Morvin", "Ilya Morvin");
		d.Add("Roman Fedorin", "Roman Fedorin");
		d.Add("Vera Kalinova", "Vera Kalinova");
		d.Add("Olga Serebrina", "Olga Serebrina");
		d.Add("Boris Lentov", "Boris Lentov");
		d.Add("Yuri Tamarin", "Yuri Tamarin");
		d.Add("Shop", "가게");
		d.Add("Collections", "수집");
		d.Add("Achievements", "도전 과제");
		d.Add("Back", "뒤로");
		d.Add("New game", "새 게임");
		d.Add("Continue", "계속");
		d.Add("Buy full version", "정식 버전 구입");
		d.Add("Extras", "기타");
		d.Add("Options/Settings", "옵션/설정");
		d.Add("Credits", "제작진");
		d.Add("Help/Contols", "도움말/제어");
		d.Add("Options/Preferences", "옵션/기본설정");
		d.Add("Play", "플레이");
		d.Add("Scores/Awards", "점수/수상 내역");
		d.Add("OpenFeint/game center", "OpenFeint/game center");
		d.Add("subscribe", "신청하기");
		d.Add("invite a friend", "친구 초대");
		d.Add("more games", "더 많은 게임");
		d.Add("Facebook/Twitter", "Facebook/Twitter");
		// The value ends with a space, and so do several credit entries below. Trimming them would
		// change the stored text.
		d.Add("not enough magic energy", "매직 에너지가 부족함 ");
		d.Add("yes", "예");
		d.Add("no", "아니오 ");
		d.Add("replay", "다시하기");
		d.Add("back to level select", "뒤로 가서 레벨 선택");
		d.Add("Sound on/off", "사운드 켜기/끄기");
		d.Add("Music on/off", "음악 켜기/끄기");
		d.Add("Dalvetra newsletter", "Dalvetra 소식지");
		d.Add("Rate the game", "게임 평가하기");
		d.Add("buy", "구입");
		d.Add("Purchases are automatically added to the account used to buy them.", "구매 내역은 자동으로 구입하는 데 사용되는 계정에 추가됩니다.");
		d.Add("Bonus", "보너스");
		d.Add("Close", "닫기");
		d.Add("Skip", "건너뛰기");
		d.Add("External data downloading via wi-fi", "와이파이로 외부 데이터 다운로드");
		d.Add("Download now", "지금 다운로드하기");
		d.Add("Download later", "나중에 다운로드");
		d.Add("Rate the app", "앱 평가하기");
		d.Add("Rate it now", "지금 평가하기");
		d.Add("Remind me later", "나중에 다시 알리기");
		d.Add("Confirm Your In-App Purchase", "앱 내 구입 확인");
		// Add accepts this key next to "Cancel", so the two keys differ in at least one character.
		// Both map to the same Korean word.
		d.Add("Сancel", "취소");
		d.Add("Ok", "확인");
		d.Add("Dalvetra Entertainment, Inc.:", "Dalvetra Entertainment, Inc.: ");
		// Role labels carry their trailing separator with padding, such as " - " or ": ". The
		// artist names carry ", " or a closing ".", so the list punctuation lives in the values.
		d.Add("General Producer", "총괄 프로듀서 - ");
		d.Add("Gleb Norin", "Gleb Norin ");
		d.Add("Art-Producer", "아트-프로듀서: ");
		d.Add("Stepan Aravin", "Stepan Aravin");
		d.Add("Co-producer", "공동 프로듀서: ");
		d.Add("Lev Dorokhin", "Lev Dorokhin");
		d.Add("Steel Steed:", "Sample Studio: ");
		d.Add("Game Director", "게임 디렉터 -");
		d.Add("Timur Belsky", "Timur Belsky");
		d.Add("Game Design", "게임 디자인– ");
		d.Add("Lead Artist", "리드 아티스트 -");
		d.Add("Artem Volnov", "Artem Volnov");
		d.Add("Artists", "아티스트 -");
		d.Add("Egor Listov", "Egor Listov, ");
		d.Add("Nina Sorova", "Nina Sorova, ");
		d.Add("Lidia Marova", "Lidia Marova.");
		// This value breaks after the first word, starts its second line with a space, and ends
		// with a " -" separator.
		d.Add("3D modeling and animation", "3D 모델링\n 및 애니매이션 -");
		d.Add("Viktor Zelin", "Viktor Zelin ");
		d.Add("Lead Programmer", "리드 프로그래머 -");
		d.Add("Level Design", "레벨 디자인 -");
		d.Add("Fedor Tverin", "Fedor Tverin ");
		d.Add("Music and Sound", "음악 및 사운드 ");
		d.Add("On the way home", "집에 가는 길");
		d.Add("Pass the first floor", "1층 통과");
		d.Add("Collected the maximum", "최대 수집");
		// The newline here is followed by a space, so the second line starts with one. The
		// achievement descriptions below use " \n " with spaces on both sides.
		d.Add("Pass the first floor collecting maximum magic energy", "매직 에너지를 최대로\n 수집하여 1층 통과하세요.");
		d.Add("Half way passed", "절반 통과");
		d.Add("Pass the second floor", "2층 통과");
		d.Add("Mystery solved", "미스테리를 풀었습니다.");
		d.Add("Pass the fourth floor", "4층 통과");
		d.Add("Burst of energy", "에너지 버스트");
		d.Add("Collect 30 magic energy clots", "매직 에너지 덩어리 \n 30개 수집");
		d.Add("Mega-power", "메가 파워");
		d.Add("Collect 55 magic energy clots", "매직 에너지 덩어리 \n 55개 수집");
		d.Add("Ultra-power", "울트라 파워");
		d.Add("Collect 100 magic energy clots", "매직 에너지 덩어리 \n 100개 수집");
		d.Add("Omnipotent", "전지 전능");
		d.Add("Collect every magic energy clot", "매직 에너지 덩어리 \n 모두 수집");
		d.Add("First find", "첫 번째 찾음");
		d.Add("Gather your first collectible", "첫 번째 수집품 수집");
		d.Add("Highly prized trinket", "소중한 장신구");
		d.Add("Assemble the first full collection", "첫 번째 전체 \n 컬렉션 모으기");
		d.Add("Hodgepodge", "뒤죽박죽");
		d.Add("Assemble three full collections", "세 가지 전체 \n 컬렉션 모으기");
		d.Add("Nothing skipped", "스킵 안함");
		d.Add("Assemble every collection", "모든 컬렉션 모으기");
		d.Add("Firefighter", "소방관");
		// The key has two spaces before "100", as does the "60 times" key. Both values break their
		// line with "\n ".
		d.Add("Fly through or stand in the flames of  100 fire books", "책 100권이 불타는 화염 속을\n 헤쳐 날아가거나 버티기");
		d.Add("Invulnerable", "무적");
		d.Add("Dodge 100 fire shots", "100 화염 발사 피하기");
		d.Add("Ever-changing", "변화무쌍");
		d.Add("Change your state  60 times during the completion of one level", "한 레벨을 클리어하는데\n 내 상태 60번 변경");
		d.Add("Hasty", "성급함");
		d.Add("Buy extra magical energy clots", "추가 매직 에너지 \n 덩어리 구매");
		d.Add("Nimble", "날쌘돌이");
		d.Add("Complete all of the first-floor levels in time", "모든 일층 레벨을 시간 내에 완료함");
		d.Add("Swift", "빠른돌이");
		d.Add("Complete all of the second-floor levels in time", "모든 이층 레벨을 시간 내에 완료함");
		d.Add("Agile", "잽싼돌이");
		d.Add("Complete all of the third-floor levels in time", "모든 삼층 레벨을 시간 내에 완료함");
		d.Add("Jet", "쏜살돌이");
		d.Add("Complete all of the fourth-floor levels in time", "모든 사층 레벨을 시간 내에 완료함");
		d.Add("Super high speed", "번개돌이");
		d.Add("Complete all floors in time", "모든 층을 시간 내에 완료함");
		d.Add("To see more, tap on the magnifying glass.", "추가 내용 확인은 확대경을 누르세요");
		d.Add("Demon's Torn Slippers", "악마의 찟어진 슬리퍼");
		d.Add("Fairy's Battered Slippers", "요정의 너덜너덜한 슬리퍼");
		d.Add("Unicorn's Leaky Slippers", "유니콘의 물 새는 슬리퍼");
		d.Add("Songbird statue", "노래하는 새 동상");
		d.Add("Ancient Turtle Statue", "오래된 거북이 동상");
		d.Add("Spitting Frog Statue", "침 밷는 개구리 동상");
		d.Add("Favorite Soother", "공갈 젖꼭지");
		d.Add("Ancient Beanbag", "오래된 딸랑이");
		d.Add("Rubber Duck", "고무 오리");
		d.Add("Invisibility Oil", "투명 오일");
		d.Add("Toothache Elixir", "치통약");
		d.Add("Love Potion", "사랑의 묘약");
		d.Add("Fairy's Magic Wand", "요정의 마술 지팡이");
		d.Add("Arch Mage's Scepter", "아치 마법사 셉터");
		d.Add("Druid's Staff", "드루이드 지팡이");
		d.Add("Switch your form to slide.", "문제의 상태를 전환하여 슬쩍 넘어가세요.");
		d.Add("Make your way to the portal to go to the next level.", "문에 도달하면 다음 레벨로 넘어갑니다.");
		d.Add("Gather magic energy to open new levels.", "새로운 레벨을 열어 들어가려면 \n매직 에너지를 수집하세요.");
		d.Add("Switch your form to fly up.", "문제의 상태를 전환하여 올리세요.");
		d.Add("Gather full collection to unlock bonus level.", "보너스 레벨을 잠금 \n해제하려면 컬렉션 수집을 완성하세요.");
		d.Add("Switch your state of matter to stop.", "문제의 상태를 전환하여 멈추세요.");
		d.Add("Be careful - these  platforms rotate.", "조심하세요 - 이 플랫폼은 회합니다.");
		d.Add("Be careful – some platforms shift.", "조심하세요 - 이 플랫폼은 움직입니다.");
		d.Add("Fan can blow you away in air and water forms.", "공기나 물속에서도 선풍기 \n바람에 날아갈 수 있어요.");
		d.Add("Beware of fire in air and water forms.", "공기나 물속에서도 불 조심하세요.");
		d.Add("If you get in teleport, you will continue your  movement , but elsewhere.", "다른 장소로 이동하려면 \n텔레포트로 들어가세요.");
		d.Add("The color of the teleport indicates the direction in which you will travel.", "텔레포트의 색은 여행지의 \n방향을 나타냅니다.");
		// The key mixes a backtick and a typographic apostrophe and must be matched exactly. The
		// value holds two spaces between its sentences.
		d.Add("Laser`s beam is dangerous to any form. Don’t get into it!", "레이저 빔은 늘 위험해요.  피하세요!");
		d.Add("They can`t harm stone form.", "스톤으로 변신하면 \n파이어볼도 당해낼 수 있어요.");
		d.Add("Shoots fireballs!", "파이어볼 발사!");
		d.Add("He will pull stone form only.", "자석 스톤만");
		d.Add("Purchase a beaker with magic energy clots", "매직 에너지 덩어리가 있는 비커 구매");
		d.Add("Purchase a bulb with magic energy clots", "매직 에너지 덩어리가 있는 둥근 플라스크 구매");
		d.Add("Purchase a tank with magic energy clots", "매직 에너지 덩어리가 있는 물탱크 구매");
		d.Add("Beautiful 3D graphics!", "멋진 3D 그래픽");
		d.Add("Cute characters!", "귀여운 캐릭터!");
		d.Add("Innovative game mechanics! Alternate between different states of matter!", "혁신적인 게임 메카닉! 문제의 다양한 상태로 대체 가능!");
		d.Add("Over 50 levels!", "50개 이상의 레벨!");
		d.Add("Lots of interactive elements!", "수 많은 대회형 요소!");
		d.Add("Far, far away in a magic tower...", "겁나 먼 왕국의 마법의 탑에...");
		d.Add("A powerful magician was carrying out his bizarre experiments...", "강력한 마법을 부리는 마술사가 기괴한 실험을 시작했습니다...");
		d.Add("When he created a friend!", "마법사가 친구 트리프를 만들고 말았답니다!");
		d.Add("That is how the cute and curious Tripp was born!", "이 친구가 얼마나 귀엽고 호기심 많은줄 몰라요!");
		d.Add("One day, a little goofing off...", "그러던 어느날 트리프는 살짝 빈둥거리고 있었는데...");
		d.Add("...had big consequences!", "...엄청난 벌을 받고 말았어요!");
		d.Add("Tripp was thrown all the way to the bottom of the tower!", "트리프를 탑 밖으로 내동댕이 쳐버린거예요!");
		d.Add("And that is where this adventure began!", "그리고 이제 이 모험이 시작되었습니다!");
		d.Add("Storeroom", "창고");
		d.Add("Library", "도서관");
		d.Add("Laboratory", "실험실");
		d.Add("Children's room", "어린이 방");
		// These values are stored percent-encoded and are the same as in the Japanese table.
		d.Add("Check out this game!", "Check%20out%20this%20game!");
		d.Add("Game", "Tripp%27s%20Adventures%20game");
		d.Add("Loading", "로드\u3000");
		d.Add("Time", "시간");
		d.Add("Pause", "중지");
		// The field receives the table only after the last Add, so any failure above leaves it
		// unassigned.
		KoreanStrings.dictionary = d;
	}
}
