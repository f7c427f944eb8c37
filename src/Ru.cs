using System.Collections.Generic;
// Сообщения
public class Ru
{
	//
	// общие сообщения
	//
	public static Dictionary<string, string> dictionary = new Dictionary<string, string>()
	{
        { "Custom cursor", "Пользовательский курсор" },
        { "Window mode", "Оконный режим" },
        { "Full screen mode", "Полноэкранный режим" },

        { "Options", "Опции" },
        { "Do you really want to leave the game?", "Вы действительно хотите \nпокинуть игру?" },
        { "Coming soon", "Скоро" },
        { "Are you sure you want to start a new game? The game progress will be lost!", "Вы уверены, что хотите начать\nновую игру?\nВаш прогресс по игре будет утерян." },
		{ "Do you want to unlock the bonus level for… ?", "Вы хотите открыть\nбонусный" + " уровень за … ?"},
		{ "Do you want to unlock all bonus levels for… ?", "Вы хотите открыть\nвсе бонусные уровни за … ?"},
		{ "Restore", "Восстановить" },
		{ "Cancel", "Отменить" },
		{ "Score", "Счет" },
		{ "Are you sure?", "Вы уверены?" },
		{ "Really?", "В самом деле?" },
		{ "You must gather more energy.\nDo you want to buy it?", "Вам не хватает магических сгустков.\nХотите их докупить?" },

        {"Programmers", "Программисты"},
        {"Pavel Vetrov", "Павел Ветров"},
        {"Boris Lesnov", "Борис Леснов"},
        {"Gleb Rudnev", "Глеб Руднев"},
        {"Ilya Zorin", "Илья Зорин"},
        
        {"Vera Kulikova", "Вера Куликова"},
        {"Olga Berezina", "Ольга Березина"},
        {"Roman Sokolin", "Роман Соколин"},
        {"Fedor Lipin", "Федор Липин"},
        
        { "Shop", "Магазин" },
        { "Collections", "Коллекции" },
        { "Achievements", "Достижения" },
        { "Back", "Назад" },
        { "New game", "Новая игра" },
        { "Continue", "Продолжить" },
        { "Buy full version", "Купить \n полную версию" },
        { "Extras", "Дополнительно" },
        { "Options/Settings", "Настройки" },
        { "Credits", "Авторы" },
        { "Help/Contols", "Справка/Настройки управления"},
        { "Options/Preferences", "Настройки"},
        { "Play", "Играть" },
        { "Scores/Awards", "Счет/Награды" },
        { "OpenFeint/game center", "" },
        { "subscribe", "Подписаться" },
        { "invite a friend", "Пригласить друга" },
        { "more games", "Еще игры" },
        { "Facebook/Twitter", "" },
        { "not enough magic energy", "Недостаточно магической энергии" },
        { "yes", "Да" },
        { "no", "Нет" },
        { "replay", "Переиграть" },
        { "back to level select", "Назад к выбору уровней" },
        { "Sound on/off", "Звуки вкл./выкл." },
        { "Music on/off", "Музыка вкл./выкл." },
        { "Dalvetra newsletter", "" },
        { "Rate the game", "Оценить игру" },
        { "buy", "Купить" },
        { "Purchases are automatically added to the account used to buy them.",
			"Все приобретенные товары автоматически добавляются к учетной записи, использованной для их приобретения."
        },

         {"Bonus", "Бонус"},
		 {"Close", "Закрыть"},
         {"Skip", "Пропустить"},

         {"External data downloading via wi-fi",
				"Загрузка внешних данных через wi-fi"
         },
         {"Download now", "Скачать сейчас"},
         {"Download later", "Скачать позже"},

         {"Rate the app", "Оценить приложение"},
         {"Rate it now", "Оценить сейчас"},
         {"Remind me later", "Напомнить позже"},

         {"Confirm Your In-App Purchase", ""},
         {"Сancel", "Отмена"},
         {"Ok", "Ок"},
		 
        //
        // титры
        //
		 { "Dalvetra Entertainment, Inc.:","Dalvetra Entertainment, Inc.:" },
		 { "General Producer","Продюсер" },
		 { "Stepan Gromov","Степан Громов" },
		 { "Art-Producer","Арт-продюсер" },
		 { "Timur Belov","Тимур Белов" },
		 { "Co-producer","Со-продюсер" },
		 { "Kirill Dubov","Кирилл Дубов" },
		 { "Steel Steed:", "Northwind Studio:" },
		 { "Game Director","Директор" },
		 { "Arkady Svetlov","Аркадий Светлов" },
		 { "Game Design","Дизайн" },
		 { "Lead Artist","Ведущий художник" },
		 { "Yuri Polev","Юрий Полев" },
		 { "Artists","Художники" },
		 { "Egor Tikhonov","Егор Тихонов" },
		 { "Lidia Osokina","Лидия Осокина" },
		 { "Zoya Krylova","Зоя Крылова" },
		 { "3D modeling and animation", "3D-моделирование\n и анимация"},
		 { "Vadim Shirokov","Вадим Широков" },
		 { "Lead Programmer","Ведущий программист" },
		 { "Level Design","Дизайн уровней" },
		 { "Lev Yasnov","Лев Яснов" },
		 { "Music and Sound","Музыка и звуки" },

        //
        // достижения
        //
        { "On the way home", "Путь домой" },
        { "Pass the first floor", "Пройти первый этаж " },

        { "Collected the maximum", "Максимум энергии" },
        { "Pass the first floor collecting maximum magic energy",
			"Пройти первый этаж с максимальным\n количеством энергии"
        },

        { "Half way passed", "Половина пути" },
        { "Pass the second floor", "Пройти второй этаж " },

        { "Mystery solved", "Секрет раскрыт" },
        { "Pass the fourth floor", "Пройти четвертый этаж" },

        { "Burst of energy", "Прилив сил" },
        { "Collect 30 magic energy clots",
			"Собрать 30 магических \n энергетических сгустков"
        },

        { "Mega-power", "Мегасила" },
        { "Collect 55 magic energy clots",
			"Собрать 55 магических \n энергетических сгустков"
        },

        { "Ultra-power", "Суперсила" },
        { "Collect 100 magic energy clots",
			"Собрать 100 магических \n энергетических сгустков"
        },

        { "Omnipotent", "Всемогущий " },
        { "Collect every magic energy clot",
			"Собрать всю магическую энергию"
        },

        { "First find", "Первая находка" },
        { "Gather your first collectible",
			"Собрать первую коллекционную вещь"
        },

        { "Highly prized trinket", "О-о-очень  нужная безделушка" },
        { "Assemble the first full collection",
			"Собрать первую коллекцию"
        },

        { "Hodgepodge", "Всякая всячина" },
        { "Assemble three full collections",
			"Собрать три коллекции"
        },

        { "Nothing skipped", "Вроде ничего не упущено" },
        { "Assemble every collection",
			"Собрать все коллекции"
        },

        { "Firefighter", "Пожарный" },
        { "Fly through or stand in the flames of  100 fire books",
			"Пролететь через или постоять\n в огне ста огненных книжек"
        },

        { "Invulnerable", "Неуязвимый" },
        { "Dodge 100 fire shots",
			"Увернуться от 100 огненных выстрелов"
        },

        { "Ever-changing", "Вечно меняюшийся" },
        { "Change your state  60 times during the completion of one level",
			"Сменить 60 раз форму во время\n прохождения одного уровня"
        },

        { "Hasty", "Торопливый" },
        { "Buy extra magical energy clots",
			"Купить дополнительную \n магическую энергию"
        },

        { "Nimble", "Шустрый" },
        { "Complete all of the first-floor levels in time",
			"Пройти все уровни \n первого этажа вовремя"
        },

        { "Swift", "Стремительный" },
        { "Complete all of the second-floor levels in time",
			"Пройти все уровни \n второго этажа вовремя"
        },

        { "Agile", "Проворный" },
        { "Complete all of the third-floor levels in time",
			"Пройти все уровни \n третьего этажа вовремя"
        },

        { "Jet", "Реактивный" },
        { "Complete all of the fourth-floor levels in time",
			"Пройти все уровни \n четвертого этажа вовремя"
        },

        { "Super high speed", "Сверхскорость" },
        { "Complete all floors in time", "Пройти все этажи вовремя" },

        //
        // увлекательные истории
        //
        { "To see more, tap on the magnifying glass.",
			"Чтобы увидеть больше, нажмите на лупу."
        },

        { "Demon's Torn Slippers", "Порванные тапки демона" },
        { "Fairy's Battered Slippers", "Потрепанные тапки феи" },
        { "Unicorn's Leaky Slippers", "Прохудившиеся тапки единорога" },

        { "Songbird statue", "Статуэтка певчей птички" },
        { "Ancient Turtle Statue", "Старая статуя черепашки" },
        { "Spitting Frog Statue", "Статуя плюющейся лягушки" },

        { "Favorite Soother", "Любимая пустышка" },
        { "Ancient Beanbag", "Арканическая погремушка" },
        { "Rubber Duck", "Резиновая уточка" },

        { "Invisibility Oil", "Масло невидимости" },
        { "Toothache Elixir", "Эликсир зубной боли" },
        { "Love Potion", "Приворотное зелье" },

        { "Fairy's Magic Wand", "Волшебная палочка фей" },
        { "Arch Mage's Scepter", "Скипетр архимага" },
        { "Druid's Staff", "Посох друида" },

        //
        // в игре - подсказки
        //
        { "Switch your form to slide.", "Переключите состояние, чтобы скатиться"},
        { "Make your way to the portal to go to the next level.",
            "Доберитесь до портала,\n чтобы перейти на  следующий уровень."
        },
        { "Gather magic energy to open new levels.",
            "Собирайте магическую энергию - \nона откроет путь дальше."
        },
        { "Switch your form to fly up.", "Переключите состояние, чтобы взлететь" },
        { "Gather full collection to unlock bonus level.",
            "Собери всю коллекцию, \nчтобы открыть бонус уровень."
        },
        { "Switch your state of matter to stop.",
            "Переключите состояние, чтобы остановиться."
        },
        { "Be careful - This platform rotates.",
            "Эти платформы вращаются - \nбудьте осторожны!"
        },
        { "Be careful – some platforms shift.",
            "Некоторые платформы перемещаются - \nбудьте внимательны!"
        },
        { "Fan can blow you away in air and water forms.",
            "Вентилятор может вас сдуть\n в воздушной и водной форме."
        },

        { "Beware of fire in air and water forms.",
            "Остерегайтесь огня\n в воздушной и водной форме."
        },
        { "If you get in teleport, you will continue your  movement , but elsewhere.",
            "Попадая в телепорт, вы продолжите движение, \nно уже в другом месте."
        },
        { "The color of the teleport indicates the direction in which you will travel.",
            "Цвет портала подскажет, куда вы попадете."
        },
        { "Laser`s beam is dangerous to any form. Don’t get into it!",
            "Луч лазера опасен для любой формы.\nНе попадайте под него!"
        },
        { "They can`t harm stone form.", "Каменной форме они не причинят вреда." },
        { "Shoots fireballs!", "Стреляет  огненными шарами!" },
        { "He will pull stone form only.", "Притягивает к себе только каменную форму." },

        // фразики
        { "Purchase a beaker with magic energy clots",
            "Купить мензурку со сгустками магической энергии."
        },
        { "Purchase a bulb with magic energy clots",
            "Купить колбу со сгустками магической энергии."
        },
        { "Purchase a tank with magic energy clots", 
            "Купить цистерну со сгустками магической энергии."
        },

        { "Beautiful 3D graphics!", "Потрясающая 3D-графика" },
        { "Cute characters!", "Забавный и милый герой" },
        {
            "Innovative game mechanics! Alternate between different states of matter!",
            "Инновационный игровой механизм - герой может менять свое физическое состояние."
        },
        { "Over 50 levels!", "Более 50 уровней" },
        { "Lots of interactive elements!", "Множество интерактивных элементов" },

        // сюжет
        { "Far, far away in a magic tower...", "Где-то  далеко-далеко, в магической башне..." },
        { "A powerful magician was carrying out his bizarre experiments...",
            "Могущественный волшебник проводил свои  странные эксперименты."
        },
        { "When he created a friend!", "Он создавал себе друга..." },
        { "That is how the cute and curious Tripp was born!",
            "Так и появился веселый и любознательный Трип!"
        },
        { "One day, a little goofing off...", "И вот однажды маленькая шалость..." },
        { "...had big consequences!", "...привела к большим последствиям..." },
        { "Tripp was thrown all the way to the bottom of the tower!",
            "Трипа выбросило на первый этаж башни!"
        },
        { "And that is where this adventure began!", "Так и началось это приключение!" },

        //
        // уровни
        //
        { "Storeroom", "Подвал" },
        { "Library", "Библиотека" },
        { "Laboratory", "Лаборатория" },
        { "Children's room", "Детская" },

        //
        // facebook
        //
        { "Check out this game!", "Check%20out%20this%20game!" },
        { "Game", "Tripp%27s%20Adventures%20game" },
        
        //
        // loading
        //
        { "Loading", "Загрузка..." },
        { "Time", "Время" },
        { "Pause", "Пауза" },
    };
}
