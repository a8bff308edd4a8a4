/*
 * Builds one shared lookup table of display strings in English and eight other languages, and
 * picks a language code from the device's system language. Awake first tints a font loaded from
 * Resources, then fills the static dictionary, then sets the static language field. Both fields
 * are static, so any script can read them without a reference to this component, and they outlive
 * the object that filled them. Update lets the F1, F2 and F3 keys switch the code to one of the
 * three Asian languages while the game runs. Awake must run only once per application run, because
 * every entry is added with Dictionary.Add.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// MonoBehaviour whose instance only fills and switches the static fields below; the data lives in
/// statics rather than in the instance.
/// </summary>
public class localisation : MonoBehaviour
{
	/// <summary>
	/// Current language code, shared by all readers. Awake sets it to RU, FR, IT, GER, SPA, JAP,
	/// CHI or KOR when the system language matches, and leaves it at this initial value for any
	/// other system language. The codes are the same suffixes used on the dictionary keys below, so
	/// a key suffix and this value can be paired to reach the right entry.
	/// </summary>
	public static string language = ("");
	/// <summary>
	/// Static table from key to display text, created once when the class is first used and filled
	/// by Awake. Because it is static, a second Awake (a second instance, or this object created
	/// again after a scene reload) would call Add on keys that are already present, and Add throws
	/// ArgumentException on the first repeat.
	/// </summary>
	public static Dictionary<string,string> oText = new Dictionary<string,string>();
	
	/// <summary>
	/// Runs before any Start in the same scene load, so the table and language code are ready
	/// before other scripts' Start methods read them. Steps run in order: font tint, table fill,
	/// language detection; an exception in any earlier step skips the later ones.
	/// </summary>
	void Awake ()
	{
		// Resources.Load needs an asset named asianfont inside a Resources folder and returns null
		// when none is found, so the cast result here must not be null for the next line to run.
		Font myFont = Resources.Load("asianfont") as Font;
		// Changes the font's own material rather than a copy, so every text element drawn with
		// this font picks up the black colour for the rest of the run.
		myFont.material.color=Color.black;
		
		// Key scheme for European languages: the English text sits under a base key, and each
		// translation uses the same base key plus RU, FR, IT, GER or SPA. Where a translation
		// needs two lines it adds a second key with 1 inserted, as with ttaptut1RU, which has no
		// English counterpart because the English fits on one line.
		oText.Add("ttaptut","Tap anything for an animation!");
		oText.Add("ttaptutRU","Для анимации персонажа");
		oText.Add("ttaptut1RU","тапните по нему.");
		oText.Add("ttaptutFR","Pour animer un personnage,");
		oText.Add("ttaptut1FR","tapez dessus.");
		oText.Add("ttaptutIT","Per avviare l'animazione del");
		oText.Add("ttaptut1IT","personaggio devi “tapparlo“.");
		oText.Add("ttaptutGER","Tippen Sie auf eine animierte Figur,");
		oText.Add("ttaptut1GER","um sie zu aktivieren.");
		oText.Add("ttaptutSPA","Para animar el personaje" );
		oText.Add("ttaptut1SPA","pulse sobre el.");
		
		// The three Asian translations use a separate key form, with as placed before the language
		// code, and often a different stem from the English key. Here the stem is 1tutas rather
		// than ttaptut, so the English key plus JAP, CHI or KOR does not exist in the table.
		oText.Add("1tutasKOR","생기를 하기 위하여 탭하세요");
		oText.Add("1tutasCHI","点击一个动画形象");
		// Line breaks in the Asian texts are carried inside a single string with \n, instead of
		// being split across numbered keys as the European texts are.
		oText.Add("1tutasJAP","アニメーションを見るには\nどこかタップしてください！");
		
		
		// Multi-line story text is stored one display line per key, numbered 2tut0 up to 2tut9 for
		// English. Each translation splits the text into its own number of lines, so the set of
		// keys differs from one language to the next.
		oText.Add("2tut0","Off the coast of Doodle Bay");
		oText.Add("2tut1","an alien “Mothership“ has landed.");
		oText.Add("2tut2","The Mothership spews out vicious");
		oText.Add("2tut3","Doodle-munching alien invaders!");
		oText.Add("2tut4","Their only aim is to capture");
		oText.Add("2tut5","Doodle Bay.");
		oText.Add("2tut6","Prevent them reaching the coast"); 
		oText.Add("2tut7","by creating breakers and buoys");
		oText.Add("2tut8","to push the DoodleInvaders");
		oText.Add("2tut9","into the ships!");
		
		// Russian uses twelve keys for this text, the English ten numbers plus the in-between keys
		// 2tut1_1RU and 2tut6_0RU. Some of the numbered keys map to an empty string; they are
		// still present, so a lookup on them finds the key and returns no text rather than
		// throwing KeyNotFoundException.
		oText.Add("2tut0RU","Hедалеко от побережья космический" );
		oText.Add("2tut1RU","корабль пришельцев высадил “Mатку“");
		oText.Add("2tut1_1RU","с целью захвата Земли.");
		oText.Add("2tut2RU","" );
		oText.Add("2tut3RU","“Mатка“ рождает тварей");
		oText.Add("2tut4RU","цель которых - захват берега.");
		oText.Add("2tut5RU","" );
		oText.Add("2tut6_0RU","Задача Земных Bооруженных Cил");
		oText.Add("2tut6RU","не допустить высадку пришельцев");
		oText.Add("2tut7RU","на берег с помощью бакенов и");
		oText.Add("2tut8RU","военных кораблей и уничтожение");
		oText.Add("2tut9RU","“Mаток“.");
		
		// German matches the Russian layout, with 2tut1_1GER and 2tut6_0GER added and blank lines
		// at 2tut2, 2tut5 and 2tut9.
		oText.Add("2tut0GER","Nicht weit von einer Küste landete");
		oText.Add("2tut1GER","das außerirdische Raumschiff mit");
		oText.Add("2tut1_1GER","der “Mutter“.");
		oText.Add("2tut2GER","" );
		oText.Add("2tut3GER","Die “Mutter“ gebärt Geschöpfe, die");
		oText.Add("2tut4GER","die Küste erobern müssen.");
		oText.Add("2tut5GER","" );
		oText.Add("2tut6_0GER","Die Hauptaufgabe des irdischen Militärs");
		oText.Add("2tut6GER","ist es, die Landung von Geschöpfen mit" );
		oText.Add("2tut7GER","Bojen und Militärschiffen zu verhindern" );
		oText.Add("2tut8GER","und die “Mutter“ zu vernichten.");
		oText.Add("2tut9GER","" );

		// Italian and Spanish go one number further than English, to 2tut10, and add only 2tut1_1,
		// so each has twelve keys with no _0 key.
		oText.Add("2tut0IT","Vicino alla costa una nave spaziale");
		oText.Add("2tut1IT","popolata da alieni ha sbarcato una");
		oText.Add("2tut1_1IT","“Regina“ per conquistare la Terra.");
		oText.Add("2tut2IT","" );
		oText.Add("2tut3IT","La “Regina“ genera in continuazione");
		oText.Add("2tut4IT","delle bestie, che vogliono conquistare" );
		oText.Add("2tut5IT","la costa.");
		oText.Add("2tut6IT","Il compito delle Forze Armate della"); 
		oText.Add("2tut7IT","Terra è di non permettere lo sbarco");
		oText.Add("2tut8IT","degli alieni sulla costa con l'aiuto delle");
		oText.Add("2tut9IT","boe e delle navi di guerra, nonchè di");
		oText.Add("2tut10IT","distruggere le “Regine“."); 
		
		oText.Add("2tut0SPA","Cerca de la orilla la nave espacial de");
		oText.Add("2tut1SPA","extraterrestres dejó una “Madre reina“" );
		oText.Add("2tut1_1SPA","con el fin de conquistar la Tierra.");
		oText.Add("2tut2SPA","" );
		oText.Add("2tut3SPA","La “Madera reina“ pare monstruos el");
		oText.Add("2tut4SPA","fin de los cuales es la conquista de");
		oText.Add("2tut5SPA","la orilla.");
		oText.Add("2tut6SPA","La tarea de las Fuerzas Armadas de");
		oText.Add("2tut7SPA","la Tierna es no permitir que en la"); 
		oText.Add("2tut8SPA","orilla aterricen extraterrestres, con");
		oText.Add("2tut9SPA","la ayuda de boyas y naves de guerra,");
		oText.Add("2tut10SPA","y destruir las “Madres reinas“.");
		
		
		// French uses the most keys for this text, fifteen: numbers 0 to 11 plus 2tut1_1FR,
		// 2tut1_2FR and 2tut5_1FR, with blank lines at 2, 3 and 6.
		oText.Add("2tut0FR","Non loin du littoral un vaisseau spatial");
		oText.Add("2tut1FR","d'aliens a débarqué un “vaisseau");
		oText.Add("2tut1_1FR","mère“ dans l'objectif de conquérir");
		oText.Add("2tut1_2FR","la Terre.");
		oText.Add("2tut2FR","");
		oText.Add("2tut3FR","");
		oText.Add("2tut4FR","Le “vaisseau mère“ donne naissance");
		oText.Add("2tut5FR","à des créatures dont le but est");
		oText.Add("2tut5_1FR","d'occuper la côte.");
		oText.Add("2tut6FR","" );
		oText.Add("2tut7FR","L'objectif des Effectifs Militaires Terriens"); 
		oText.Add("2tut8FR","est d'empêcher le débarquement des");
		oText.Add("2tut9FR","aliens sur la côte à l'aide de balises");
		oText.Add("2tut10FR","et de vaisseaux de guerre, et de");
		oText.Add("2tut11FR","détruire les “vaisseaux mères“.");
		
		// Each Asian language holds the whole story in one value; blank lines between paragraphs
		// are written as consecutive \n characters.
		oText.Add("2tutasKOR","두들르만 근처에서 에이리언의모\n함이 렌딩했습니다.\n\n모함은 두들르만을 잡는 목적이있\n는 오도독오도독 에이리언을낳았\n습니다.\n\n군대를 설립하여 두들르만의침략\n자가 렌딩하는 것을 예방하고 모\n함을 파괴해야 합니다!");
		oText.Add("2tutasCHI","在距离海岸不远处外星人的宇宙飞\n船为了占领地球使母舰上岸。\n\n母舰生下生物的目的是占领海岸。\n\n地球武装力量的任务是借助浮标和\n战船的帮助阻止外星人登岸以及破\n坏母舰。");
		oText.Add("2tutasJAP","ドゥードル湾沿岸にエイリアン\n「マザーシップ」が上陸しました。\nマザーシップからは、邪悪なドゥ\nードル・マンチンエイリアンがう\nじゃうじゃとでてきます。\n\n彼らの唯一の目的は、ドゥードル\n湾を占領することです。\n\n白波やブイを作って、彼らが岸に\n到達するのを防ぎ、船の中に押し\nやりましょう！");
		
		// Each creature description uses a title key, the stem plus tit (3tuttit here), followed
		// by body lines numbered from 3tut0.
		oText.Add("3tuttit","Squidoodle");
		oText.Add("3tut0","From the deepest darkest depths");
		oText.Add("3tut1","of the Doodle Sea, the Squidoodle"); 
		oText.Add("3tut2","is live.  It can attack from below");
		oText.Add("3tut3","breaking barricades and buoys.");
		
		// Shorter translations keep the English count of body keys and fill the unused ones with
		// empty strings, so 3tut2RU and 3tut3RU are present but blank.
		oText.Add("3tuttitRU","Подводная тварь");
		oText.Add("3tut0RU","При всплытии разрывает");
		oText.Add("3tut1RU","заградительные бакены.");
		oText.Add("3tut2RU","" );
		oText.Add("3tut3RU","" );

		oText.Add("3tuttitFR","Créature sous-marine");
		oText.Add("3tut0FR","En remontant en surface, elle");
		oText.Add("3tut1FR","rompt des balises de barrage."); 
		oText.Add("3tut2FR","" );
		oText.Add("3tut3FR","" );
		
		oText.Add("3tuttitIT","Bestia sottomarina");
		oText.Add("3tut0IT","All'emersione strappa le boe ");
		oText.Add("3tut1IT","di ostruzione."); 
		oText.Add("3tut2IT","" );
		oText.Add("3tut3IT","" );
		
		oText.Add("3tuttitGER","Unterwassergeschöpf");
		oText.Add("3tut0GER","Zerreißt beim Auftauchen die Bojen.");
		oText.Add("3tut1GER","" );
		oText.Add("3tut2GER","" );
		oText.Add("3tut3GER","" );
		
		oText.Add("3tuttitSPA","Monstruo subacuático");
		oText.Add("3tut0SPA","Al salir del agua destroza las boyas");
		oText.Add("3tut1SPA","de barrera."); 
		oText.Add("3tut2SPA","" );
		oText.Add("3tut3SPA","" );
		
		// Asian titles use the astit form, stem plus astit plus language code, and the body uses
		// the as form; no CHI title is added for this creature, only the body.
		oText.Add("3tutastitKOR","두들 오징오");
		oText.Add("3tutasKOR","두들 오징어는 제일 깊은 깊이에서\n살고 있습니다. 그는  부표와 바리케\n이드를 파괴하여 공격할 수 있습니\n다.");
		oText.Add("3tutasCHI","海底生物浮起时摆脱阻拦的浮标。");
		oText.Add("3tutastitJAP","スクウィドゥードル");
		oText.Add("3tutasJAP","スクウィドゥードルはドゥードル海\nの深く暗いところに住んでいます。\u3000\nスクウィドゥードルは、バリケード\nやブイを壊しながら、下から攻撃す\nることができます。");
		
		
		oText.Add("4tuttit","The Beachcomber");
		oText.Add("4tut0","Once the timer runs down,");
		oText.Add("4tut1","The Beachcomber will clear the beach"); 
		oText.Add("4tut2","of all DoodleInvaders.");
		oText.Add("4tut3","The Timer appears when half the");
		oText.Add("4tut4","beach is overun with Doodleinvaders.");
		
		oText.Add("4tuttitRU","Oгнеметный танк");
		oText.Add("4tut0RU","Oчищает берег от высадившихся");
		oText.Add("4tut1RU","тварей.");
		oText.Add("4tut2RU","");
		oText.Add("4tut3RU","Tаймер показывает время");
		oText.Add("4tut4RU","оставшееся до появления танка.");
		
		oText.Add("4tuttitFR","Char lance-flammes");
		oText.Add("4tut0FR","Il débarrasse la côte des créatures");
		oText.Add("4tut1FR","débarquées."); 
		oText.Add("4tut2FR","");
		oText.Add("4tut3FR","Le minuteur indique le délai restant");
		oText.Add("4tut4FR","jusqu'à l'apparition du char.");
		
		oText.Add("4tuttitIT","Carro armato lanciafiamme");
		oText.Add("4tut0IT","Pulisce la costa dalle bestie sbarcate.");
		oText.Add("4tut1IT",""); 
		oText.Add("4tut2IT","");
		oText.Add("4tut3IT","Il timer indica il tempo che rimane");
		oText.Add("4tut4IT","fino all'apparizione del carro armato.");
		
		oText.Add("4tuttitGER","Flammenwerferpanzer");
		oText.Add("4tut0GER","Reinigt die Küste von gelandeten");
		oText.Add("4tut1GER","Geschöpfen."); 
		oText.Add("4tut2GER","");
		oText.Add("4tut3GER","Der Timer zeigt die Zeit, in der ein");
		oText.Add("4tut4GER","Panzer ankommt.");
		
		oText.Add("4tuttitSPA","Tanque lanzafuegos");
		oText.Add("4tut0SPA","Limpia la orilla de los monstruos que");
		oText.Add("4tut1SPA","aterrizaron."); 
		oText.Add("4tut2SPA","");
		oText.Add("4tut3SPA","El temporizador muestra el tiempo que");
		oText.Add("4tut4SPA","queda hasta la aparición del tanque.");
		
		oText.Add("4tutastitKOR","화염 방사기 탱크");
		// The Korean and Chinese bodies begin with \n and hold long runs of \n in the middle, so
		// the text is pushed down and split into an upper and a lower block within one string.
		oText.Add("4tutasKOR","\n화염 방사기 탱크는 침략자를 파괴합\n니다. \n\n\n\n\n\n타이머는 탱크의 나오기까지 남은\n시간을 보여줍니다.");
		oText.Add("4tutasCHI","\n   喷火坦克清理岸上浮上来的生物。\n\n\n\n\n\n\n   计时器上显示的是坦克出现剩下\n   的时间。");
		oText.Add("4tutastitJAP","ビーチコーマー（大波）");
		oText.Add("4tutasJAP","タイマーが切れると、ビーチコーマ\nー（大波）はビーチのすべてのドゥ\nードル侵略者を一掃します。\n\n\n\n\n\nタイマーはビーチの半分がドゥード\nル侵略者で埋め尽くされたときに表\n示されます。");
		
		// English has three body lines; the Italian and German entries add a fourth key, 5tut3,
		// for the points text that they place on its own line.
		oText.Add("5tuttit","Lochnoodle");
		oText.Add("5tut0","A large cruising monster capable");
		oText.Add("5tut1","of breaking any barrage of buoys!");
		oText.Add("5tut2","Destroy it by tapping (+200 points)");
		
		oText.Add("5tuttitRU","Большая тварь");
		oText.Add("5tut0RU","Cпособна порвать заградительные");
		oText.Add("5tut1RU","бакены.");
		oText.Add("5tut2RU","Уничтожается тапом.(+200 очков)");
		
		oText.Add("5tuttitFR","Énorme créature");
		oText.Add("5tut0FR","Capable de rompre des balises de");
		oText.Add("5tut1FR","barrage."); 
		oText.Add("5tut2FR","Destructible par une tape.(+200 points)");
		
		oText.Add("5tuttitIT","Bestia grande");
		oText.Add("5tut0IT","Capace di strappare le boe di");
		oText.Add("5tut1IT","ostruzione."); 
		oText.Add("5tut2IT","Puoi distruggerla, “tappandola“.");
		oText.Add("5tut3IT","(+200 punti)");
		
		oText.Add("5tuttitGER","Das riesige Geschöpf");
		oText.Add("5tut0GER","Kann die Bojen zerreißen.");
		oText.Add("5tut1GER","" ); 
		oText.Add("5tut2GER","Es wird durch das Tippen vernichtet.");
		oText.Add("5tut3GER","(+200 Punkte)");
		
		oText.Add("5tuttitSPA","Monstruo grande" );
		// The Spanish body keeps an empty 5tut1SPA so the same key numbers exist as in English.
		oText.Add("5tut0SPA","Es capaz de romper las boyas de.");
		oText.Add("5tut1SPA","" ); 
		oText.Add("5tut2SPA","Se elimina pulsando.(+200 puntos)");
		
		oText.Add("5tutastitKOR","호수누들 ");
		oText.Add("5tutasKOR","부표를 파괴하는 괴물이다! \n\n파괴하기 위하여 탭하세요.\n(+200 점수)");
		oText.Add("5tutasCHI","大型生物超强破坏阻拦浮标。\n\n点击摧毁（加200分） ");
		oText.Add("5tutastitJAP","ラチヌードル");
		oText.Add("5tutasJAP","巨大なモンスターで、どんなブイ\nの弾幕も破壊することができます！\n\nタップして、それを破壊しよう！\n（+200ポイント）");
		
		
		// English uses 6tut0 to 6tut4; the translations add a 6tut3_0 key before 6tut3, and German
		// and Spanish put text in 6tut4 while the others leave it empty.
		oText.Add("6tuttit","Windsurfer");
		oText.Add("6tut0","A real thrill seeker! The windsurfer");
		oText.Add("6tut1","attempts to surf past the");
		oText.Add("6tut2","DoodleInvaders.");
		oText.Add("6tut3","If he is caught tap the Invader");
		oText.Add("6tut4","to remove it (+50 points)");
		
		oText.Add("6tuttitRU","Bиндсерфер");
		oText.Add("6tut0RU","При тапе меняет направление и");
		oText.Add("6tut1RU","скорость.");
		oText.Add("6tut2RU","");
		// Insertions use the form number_0 for a line placed before an existing number and
		// number_1 for one placed after it, so ordering by key number alone does not give the
		// display order.
		oText.Add("6tut3_0RU","Tварь захватившая виндсерфера.");
		oText.Add("6tut3RU","Уничтожается тапом.(+50 очков)");
		oText.Add("6tut4RU","");
		
		oText.Add("6tuttitFR","Véliplanchiste");
		oText.Add("6tut0FR","En cas d'une tape, il change");
		oText.Add("6tut1FR","la direction et la vitesse.");
		oText.Add("6tut2FR","");
		oText.Add("6tut3_0FR","La créature qui a saisi le véliplanchiste.");
		oText.Add("6tut3FR","Destructible par une tape.(+50 points)");
		oText.Add("6tut4FR","");
		
		oText.Add("6tuttitIT","Windsurfer");
		oText.Add("6tut0IT","Se lo “tappi“, cambia direzione e ");
		oText.Add("6tut1IT","velocità.");
		oText.Add("6tut2IT","");
		oText.Add("6tut3_0IT","La bestia che ha preso il windsurfer.");
		oText.Add("6tut3IT","Puoi distruggerla, “tappandola“.(+50 punti)");
		oText.Add("6tut4IT","");
		
		oText.Add("6tuttitGER","Windsurfer");
		oText.Add("6tut0GER","Wechselt beim Tippen die Richtung");
		oText.Add("6tut1GER","und die Geschwindigkeit.");
		oText.Add("6tut2GER","");
		oText.Add("6tut3_0GER","Das Geschöpf, das den Windsurfer");
		oText.Add("6tut3GER","angegriffen hat, wird durch das Tippen");
		oText.Add("6tut4GER","vernichtet. (+50 Punkte)");
		
		oText.Add("6tuttitSPA","Windsurfer");
		oText.Add("6tut0SPA","Al pulsar cambiar la dirección y la");
		oText.Add("6tut1SPA","velocidad.");
		oText.Add("6tut2SPA","");
		oText.Add("6tut3_0SPA","Monstruo que se apoderó del");
		oText.Add("6tut3SPA","windsurfer.");
		oText.Add("6tut4SPA","Se elimina pulsando.(+50 puntos)");
		
		oText.Add("6tutastitKOR","윈드서퍼");
		oText.Add("6tutasKOR","황홀감을 좋아하는 자이구나! \n그를탭하면 방향과 속도를 변화합\n니다.\n\n윈드서퍼를 잡히는 괴물을 파괴하\n기위하여 그를 탭하세요.\n(+50점수)");
		oText.Add("6tutasCHI","帆板点击改变方向和速度。\n\n夺取帆板的生物。\n\n点击摧毁 （加50分）");
		oText.Add("6tutastitJAP","ウインドサーファー");
		oText.Add("6tutasJAP","本物の危険やスリルを求める人！\n\nウィンドサーファーはドゥードル\n侵略者を通り越してサーフィンし\nようとします。\n\n彼は侵略者に捕まったら、侵略者\nをタップして退治しよう。\n（+50ポイント）");
		
		
		// English runs 7tut0 to 7tut3; each translation adds 7tut2_0 and leaves 7tut1 and 7tut3
		// empty.
		oText.Add("7tuttit","Squidipus");
		oText.Add("7tut0","A fast-moving predator. Very");
		oText.Add("7tut1","partial to fast moving doodles.");
		oText.Add("7tut2","Tap to destroy it before he");
		oText.Add("7tut3","catches the jet-skier (+100 points)");
		
		oText.Add("7tuttitRU","Xищная тварь");
		oText.Add("7tut0RU","Пытается съесть лыжника.");
		oText.Add("7tut1RU","");
		oText.Add("7tut2_0RU","Уничтожается тапом.");
		oText.Add("7tut2RU","(+100 очков)");
		oText.Add("7tut3RU","");
		
		oText.Add("7tuttitFR","Créature carnassière");
		oText.Add("7tut0FR","Elle essaye de dévorer le skieur.");
		oText.Add("7tut1FR","");
		oText.Add("7tut2_0FR","Destructible par une tape.");
		oText.Add("7tut2FR","(+100 points)");
		oText.Add("7tut3FR","");
		
		oText.Add("7tuttitIT","Bestia rapace");
		oText.Add("7tut0IT","Cerca di mangiare lo sciatore.");
		oText.Add("7tut1IT","");
		oText.Add("7tut2_0IT","Puoi destruggerla, “tappandola“.");
		oText.Add("7tut2IT","(+100 punti)");
		oText.Add("7tut3IT","");
		
		oText.Add("7tuttitGER","Raubgeschöpf");
		oText.Add("7tut0GER","Versucht, einen Schiläufer aufzufressen.");
		oText.Add("7tut1GER","");
		oText.Add("7tut2_0GER","Es wird durch das Tippen vernichtet.");
		oText.Add("7tut2GER","(+100 Punkte)");
		oText.Add("7tut3GER","");
		
		oText.Add("7tuttitSPA","Monstruo carnívoro");
		oText.Add("7tut0SPA","Intenta comerse al esquiador.");
		oText.Add("7tut1SPA","");
		oText.Add("7tut2_0SPA","Se eliminan pulsando.");
		oText.Add("7tut2SPA","(+100 puntos)");
		oText.Add("7tut3SPA","");
		
		oText.Add("7tutastitKOR","스퀴두푸스 ");
		oText.Add("7tutasKOR","빠르게 행동하는 포식자입니다. \n제트스키자를 잡으려고 합니다.\n\n파괴하기 위하여 탭하세요.\n (+100 점수)");
		oText.Add("7tutasCHI","掠夺性的生物试图吃掉滑板者，\n点击摧毁（加100分）");
		oText.Add("7tutastitJAP","スクウィディプス");
		oText.Add("7tutasJAP","動きの速い捕食者です。高速移動\nするドゥードルが大好物です。\n\nスクウィディプスがジェットスキ\nーヤーをキャッチする前に、タッ\nプして破壊しよう。\n（+100ポイント）");
		
		// The translations add 8tut2_0 and blank 8tut1; there is no 8tut3 key in any language.
		oText.Add("8tuttit","Invadoodle");
		oText.Add("8tut0","The Invadoodle frees Doodleinvaders");
		oText.Add("8tut1","by destroying warships!");
		oText.Add("8tut2","Blow it up by tapping (+300 points)");
		
		oText.Add("8tuttitRU","Летающая тарелка");
		oText.Add("8tut0RU","Cтреляет по военным кораблям.");
		oText.Add("8tut1RU","");
		oText.Add("8tut2_0RU","Уничтожается тапом.");
		oText.Add("8tut2RU","(+300 очков)");
		
		oText.Add("8tuttitFR","Soucoupe volante");
		oText.Add("8tut0FR","Elle tire sur les vaisseaux de guerre.");
		oText.Add("8tut1FR","");
		oText.Add("8tut2_0FR","Destructible par une tape.");
		oText.Add("8tut2FR","(+300 points)");
		
		oText.Add("8tuttitIT","Piatto volante");
		oText.Add("8tut0IT","Emmette fuoco verso le navi di guerra.");
		oText.Add("8tut1IT","");
		oText.Add("8tut2_0IT","Puoi distruggerla, “tappandola“.");
		oText.Add("8tut2IT","(+300 punti)");
		
		oText.Add("8tuttitGER","Die fliegende Untertasse");
		oText.Add("8tut0GER","Feuert auf  Militärschiffe.");
		oText.Add("8tut1GER","");
		oText.Add("8tut2_0GER","Die wird durch das Tippen vernichtet.");
		oText.Add("8tut2GER","(+300 Punkte)");
		
		oText.Add("8tuttitSPA","Platillo volador");
		oText.Add("8tut0SPA","Dispara contra barcos de guerra.");
		oText.Add("8tut1SPA","");
		oText.Add("8tut2_0SPA","Se elimina pulsando.");
		oText.Add("8tut2SPA","(+300 puntos)");
		
		oText.Add("8tutastitKOR","비행접시");
		oText.Add("8tutasKOR","군대 선박을 파괴합니다. \n\n파과하기 위하여 탭하세요.\n (+300 점수)");
		oText.Add("8tutasCHI","飞碟射击军舰，\n点击摧毁（加300分）");
		oText.Add("8tutastitJAP","インベイドゥードル");
		oText.Add("8tutasJAP","インベイドゥードルは軍艦を破壊\nすることによってドゥードル侵略\n者を解放します！\n\nタップしてそれを爆破しよう。\n（+300ポイント）");
		
		// The translated keys for this creature use several shapes, including 9tut0_1, 9tut2_ with
		// a bare underscore, and keys with a plus sign such as 9tut3+FR, so each language's key
		// names have to be read here rather than derived from the English ones.
		oText.Add("9tuttit","Fisherman");
		oText.Add("9tut0","Tap him to cast for a doodle!");
		oText.Add("9tut1","Destroy the Invaders by tapping");
		oText.Add("9tut2","on them (+50 points)");
		
		oText.Add("9tuttitRU","Pыбак-спортсмен");
		oText.Add("9tut0RU","При тапе бросает удочку и уплывает.");
		oText.Add("9tut1RU","");
		// Russian uses 9tut1_RU and 9tut2+RU, while French, Italian and Spanish use 9tut2_ and
		// 9tut3+ and 9tut4+, and German has only plain numbers.
		oText.Add("9tut1_RU","Пойманная тварь");
		oText.Add("9tut2RU","");
		oText.Add("9tut2+RU","Уничтожается тапом.");
		oText.Add("9tut3+RU","(+50 очков)");
		
		oText.Add("9tuttitFR","Pêcheur sportif");
		oText.Add("9tut0FR","En cas d'une tape, il laisse sa canne");
		oText.Add("9tut0_1FR","à pêche et s'enfuit en flottant.");
		oText.Add("9tut1FR","");
		oText.Add("9tut2FR","");
		oText.Add("9tut2_FR","Créature capturée");
		oText.Add("9tut3+FR","Destructible par une tape.");
		oText.Add("9tut4+FR","(+50 points)");

		oText.Add("9tuttitIT","Pescatore sportivo");
		oText.Add("9tut0IT","Se lo “tappi“, butta via la canna e");
		oText.Add("9tut0_1IT","nuota via.");
		oText.Add("9tut1IT","");
		oText.Add("9tut2IT","");
		oText.Add("9tut2_IT","La bestia cacciata");
		oText.Add("9tut3+IT","Puoi distruggerla, “tappandola“.");
		oText.Add("9tut4+IT","(+50 punti)");
		
		oText.Add("9tuttitGER","Sportfischer");
		oText.Add("9tut0GER","Hört mit dem Angeln auf und");
		oText.Add("9tut0_1GER","schwimmt weg.");
		oText.Add("9tut1GER","");
		oText.Add("9tut2GER","Das gefangene Geschöpf wird durch das");
		oText.Add("9tut3GER","Tippen vernichtet.(+50 Punkte)");
		
		oText.Add("9tuttitSPA","Pescador deportista");
		oText.Add("9tut0SPA","Al pulsar tira la caña y se va");
		oText.Add("9tut0_1SPA","nadando.");
		oText.Add("9tut1SPA","");
		oText.Add("9tut2SPA","");
		oText.Add("9tut2_SPA","Monstruo capturado");
		oText.Add("9tut3+SPA","Se elimina pulsando.");
		oText.Add("9tut4+SPA","(+50 puntos)");
		
		oText.Add("9tutastitKOR","낚시꾼 ");
		oText.Add("9tutasKOR","탭하면 낚시줄을 던져 버리고 떠갑\n니다.\n\n침략자를 파괴하기 위하여 그를 탭\n하세요.\n(+50점수)");
		oText.Add("9tutasCHI","渔夫运动员点击抛出鱼竿游走。\n\n被抓住的生物点击摧毁（加50分）");
		oText.Add("9tutastitJAP","漁師");
		oText.Add("9tutasJAP","漁師をタップしてドゥードルを釣\nらせよう！\n\n捕まった侵略者をタップすると侵\n略者を破壊することができます。\n（+50ポイント）");
		
		// English and most translations use two body lines; French adds 10tut2FR for a third.
		oText.Add("10tuttit","DoodleMine");
		oText.Add("10tut0","Tap it to send it back");
		oText.Add("10tut1","under the sea.");
		
		oText.Add("10tuttitRU","Инопланетная плавающая мина");
		oText.Add("10tut0RU","При тапе заныривает на глубину и");
		oText.Add("10tut1RU","вновь появляется в другом месте.");
		
		oText.Add("10tuttitFR","Mine flottante alienne");
		oText.Add("10tut0FR","En cas d'une tape, elle plonge en");
		oText.Add("10tut1FR","profondeur et ressort dans un autre"); 
		oText.Add("10tut2FR","endroit.");

		oText.Add("10tuttitIT","Mina aliena gallegiante");
		oText.Add("10tut0IT","Se la “tappi“, va in profondità e poi ");
		oText.Add("10tut1IT","apparre in un altro posto."); 
		
		oText.Add("10tuttitGER","Die außerirdische schwimmende Mine");
		oText.Add("10tut0GER","Taucht in die Tiefe hinab und  an einem");
		oText.Add("10tut1GER","anderen Ort wieder auf."); 
		
		oText.Add("10tuttitSPA","Mina flotante extraterrestre");
		oText.Add("10tut0SPA","Al pulsar se sumerge en la profundidad y");
		oText.Add("10tut1SPA","aparece de nuevo en otro lugar."); 
		
		oText.Add("10tutastitKOR","에이리언의 폭탄 ");
		oText.Add("10tutasKOR","폭탄을 탭하면 깊이에서 들어간 후에\n다른 것에 나옵니다.");
		oText.Add("10tutasCHI","外星球的浮动的鱼雷陷到深处消失又\n在另一个地方重新出现。");
		oText.Add("10tutastitJAP","ドゥードル機雷");
		oText.Add("10tutasJAP","機雷をタップすると海の下にそれを\n送り戻すことができます。");
		
		
		// French breaks the body differently, adding 11tut1_1FR and a blank 11tut2FR and going up
		// to 11tut4FR, while the other languages end at 11tut3.
		oText.Add("11tuttit","Torpeoodle");
		oText.Add("11tut0","Sent straight from the mothership");
		oText.Add("11tut1","it seeks and destroys warships."); 
		oText.Add("11tut2","Destroy it by tapping (+200 points)");
		
		oText.Add("11tuttitRU","Tварь-торпеда");
		oText.Add("11tut0RU","Bыстреливается “Mаткой“ с целью");
		oText.Add("11tut1RU","уничтожения военных кораблей.");
		oText.Add("11tut2RU","Уничтожается тапом.");
		oText.Add("11tut3RU","(+200 очков)");
		
		oText.Add("11tuttitFR","Créature torpille");
		oText.Add("11tut0FR","Elle tire avec un “vaisseau mère“ dans");
		oText.Add("11tut1FR","le but de détruire les vaisseaux de");
		oText.Add("11tut1_1FR","guerre.");
		oText.Add("11tut2FR","");
		oText.Add("11tut3FR","Destructible par une tape."); 
		oText.Add("11tut4FR","(+200 points)");
		
		oText.Add("11tuttitIT","Bestia-siluro");
		oText.Add("11tut0IT","Viene sparata dalla “Regina“ per");
		oText.Add("11tut1IT","distruggere le navi di guerra."); 
		oText.Add("11tut2IT","Puoi distruggerla, “tappandola“.");
		oText.Add("11tut3IT","(+200 punti)");
		
		oText.Add("11tuttitGER","Torpedo-Geschöpf");
		oText.Add("11tut0GER","wird von der “Mutter“ gestartet, um");
		oText.Add("11tut1GER","Militärschiffe zu versenken."); 
		oText.Add("11tut2GER","Es wird durch das Tippen vernichtet.");
		oText.Add("11tut3GER","(+200 Punkte)");
		
		oText.Add("11tuttitSPA","Monstruo torpedo");
		oText.Add("11tut0SPA","Se dispara por la “Madre Reina“ con el");
		oText.Add("11tut1SPA","fin de destruir los barcos de guerra."); 
		oText.Add("11tut2SPA","Se elimina pulsando.");
		oText.Add("11tut3SPA","(+200 puntos)");
		
		oText.Add("11tutastitKOR","두들 수뢰");
		oText.Add("11tutasKOR","두들 수뢰는 모함으로 보내어 군대\n선박을 파괴합니다. \n\n파괴하기 위하여 탭하세요.\n (+200 점수)");
		oText.Add("11tutasCHI","生物鱼雷为了摧毁战船，母舰射击。\n\n点击摧毁（加200分）");
		oText.Add("11tutastitJAP","トルペウードル");
		oText.Add("11tutasJAP","トルペウードルはマザーシップから\n直接発射され、軍艦を探知し、\n破壊します。\n\nタップして、破壊しよう。\n（+200ポイント）");
		

		// English and the shorter translations stop at 12tut2; Russian and German add 12tut0_1 and
		// go on to 12tut3.
		oText.Add("12tuttit","Zipoodle");
		oText.Add("12tut0","It can zip under barricades.");
		oText.Add("12tut1","You must destroy it by tapping it!");
		oText.Add("12tut2","(+200 points)");
		
		oText.Add("12tuttitRU","Tварь-молния");
		oText.Add("12tut0RU","Hе может быть остановлена");
		oText.Add("12tut0_1RU","бакенами.");
		oText.Add("12tut1RU","");
		oText.Add("12tut2RU","Уничтожается тапом.");
		oText.Add("12tut3RU","(+200 очков)");
		
		oText.Add("12tuttitFR","Créature éclair");
		oText.Add("12tut0FR","Les balises ne peuvent pas l'arrêter.");
		oText.Add("12tut1FR","Destructible par une tape.");
		oText.Add("12tut2FR","(+200 points)");

		oText.Add("12tuttitIT","Bestia-fulmine");
		oText.Add("12tut0IT","Non può essere fermata dalle boe.");
		oText.Add("12tut1IT","Puoi distruggerla, “tappandola“.");
		oText.Add("12tut2IT","(+200 punti)");
		
		oText.Add("12tuttitGER","Blitz-Geschöpf");
		oText.Add("12tut0GER","Kann von den Bojen nicht angehalten");
		oText.Add("12tut0_1GER","werden.");
		oText.Add("12tut1GER","");
		oText.Add("12tut2GER","Es wird durch das Tippen vernichtet.");
		oText.Add("12tut3GER","(+200 Punkte)");
		
		oText.Add("12tuttitSPA","Monstruo relámpago");
		oText.Add("12tut0SPA","No puede ser parado con boyas.");
		oText.Add("12tut1SPA","Se elimina pulsando.");
		oText.Add("12tut2SPA","(+200 puntos)");
		
		oText.Add("12tutastitKOR","두들 번개");
		oText.Add("12tutasKOR","바리케이드의 바로 밑에서 번개를\n할 수 있습니다.\n\n탭하여 파괴해야 합니다.\n(+200점수)");
		oText.Add("12tutasCHI","闪电生物不可能被浮标制止。\n\n点击摧毁（加200分）");
		oText.Add("12tutastitJAP","ジプードル");
		oText.Add("12tutasJAP","ジプードルはバリケードの下でも\nぐんぐん進むことができます。\n\nタップしてジプードルを破壊し\nよう！\n（+200ポイント）");
		
		// Every language, English included, has four body keys 13tut0 to 13tut3 here, some left
		// empty.
		oText.Add("13tuttit","Octodoodle");
		oText.Add("13tut0","A nasty beastie. Attacks the warships");
		oText.Add("13tut1","and destroys the Doodleinvader Sucker,"); 
		oText.Add("13tut2","rendering the ship inactive!");
		oText.Add("13tut3","");
		
		oText.Add("13tuttitRU","Tварь-спрут");
		oText.Add("13tut0RU","Hападает на корабли из под воды.");
		oText.Add("13tut1RU","Hаносит повреждения кораблю.");
		oText.Add("13tut2RU","Kорабль перестает собирать тварей.");
		oText.Add("13tut3RU","");
		
		oText.Add("13tuttitFR","Créature pieuvre");
		oText.Add("13tut0FR","Elle attaque les vaisseaux de sous");
		oText.Add("13tut1FR","l'eau. Elle endommage un vaisseau.");
		oText.Add("13tut2FR","Le vaisseau cesse de recueillir des"); 
		oText.Add("13tut3FR","créatures.");
		
		oText.Add("13tuttitIT","Piovra");
		oText.Add("13tut0IT","Attacca le navi da sotto l'acqua.");
		oText.Add("13tut1IT","Danneggia le navi. La nave non può");
		oText.Add("13tut2IT","più raccogliere le bestie."); 
		oText.Add("13tut3IT","");
		
		oText.Add("13tuttitGER","Krake-Geschöpf");
		oText.Add("13tut0GER","Steigt aus dem Wasser,  greift die");
		oText.Add("13tut1GER","Schiffe an und fügt erheblichen Schaden");
		oText.Add("13tut2GER","zu. Das Schiff kann Geschöpfe nicht"); 
		oText.Add("13tut3GER","mehr einnehmen.");
		
		oText.Add("13tuttitSPA","Pulpo monstruo");
		oText.Add("13tut0SPA","Ataca los barcos por debajo del agua.");
		oText.Add("13tut1SPA","Causa daños al barco. El barco deja");
		oText.Add("13tut2SPA","de recoger monstruos."); 
		oText.Add("13tut3SPA","");
		
		oText.Add("13tutastitKOR","두들 낙지 ");
		oText.Add("13tutasKOR","위험한 짐승이다. 물밑에서 선박을\n공격하여 치략자를 파괴할 수 없도\n록 선박을 피해합니다.");
		oText.Add("13tutasCHI","章鱼生物从水下攻击船。损害船舶。\n船停止收集生物。");
		oText.Add("13tutastitJAP","オクトドゥードル");
		oText.Add("13tutasJAP","とても嫌なモンスターです。オクト\nドゥードルは軍艦を攻撃し、侵略者\nの吸い込み口を破壊し、軍艦の機能\nをマヒさせてしまいます！");
		
		// English has a single title and five body lines; each translation splits the title over
		// two keys, 14tuttit and 14tuttit2, for which there is no English second key.
		oText.Add("14tuttit","Apache Helicopter");
		oText.Add("14tut0","Fires air-to-ground missiles that will");
		oText.Add("14tut1","damage the Mothership reducing it's"); 
		oText.Add("14tut2","health. Fire enough shots to destroy");
		oText.Add("14tut3","the Mothership.");
		oText.Add("14tut4","Tap to shoot.");
		
		oText.Add("14tuttitRU","Bертолет Земных");
		oText.Add("14tuttit2RU","Bооруженных Cил");
		oText.Add("14tut0RU","");
		oText.Add("14tut1RU","Имеет вооружение две ракеты для");
		oText.Add("14tut2RU","борьбы с “Mаткой“."); 
		oText.Add("14tut3RU","");
		// As with other inserts, 14tut4_0 carries the text and 14tut4 after it is empty in most
		// languages; German and French put text in both.
		oText.Add("14tut4_0RU","Pакеты запускаются тапом.");
		oText.Add("14tut4RU","");
		
		oText.Add("14tuttitFR","Hélicoptère des Effectifs");
		oText.Add("14tuttit2FR","Militaires Terriens");
		oText.Add("14tut0FR","");
		oText.Add("14tut1FR","Armé de deux missiles pour combattre");
		oText.Add("14tut2FR","des “vaisseaux mères“.");
		oText.Add("14tut3FR","");
		oText.Add("14tut4_0FR","Les missiles sont projetés par une");
		oText.Add("14tut4FR","tape.");
		
		oText.Add("14tuttitIT","Elicottero delle Forza");
		oText.Add("14tuttit2IT","Armate della Terra");
		oText.Add("14tut0IT","");
		oText.Add("14tut1IT","Possiede le armi (due razzi) per il");
		oText.Add("14tut2IT","combattimento con la “Regina“.");
		oText.Add("14tut3IT","");
		oText.Add("14tut4_0IT","Puoi lanciare i razzi, “tappandoli“.");
		oText.Add("14tut4IT","");
		
		oText.Add("14tuttitGER","Hubschrauber des");
		oText.Add("14tuttit2GER","irdischen Militärs");
		oText.Add("14tut0GER","");
		oText.Add("14tut1GER","hat zwei Raketen, um die “Mutter“");
		oText.Add("14tut2GER","vernichten zu können.");
		oText.Add("14tut3GER","");
		oText.Add("14tut4_0GER","Die Raketen werden durch das Tippen");
		oText.Add("14tut4GER","gestartet.");
		
		
		oText.Add("14tuttitSPA","Helicóptero de las Fuerzas");
		oText.Add("14tuttit2SPA","Armadas de la Tierra");
		oText.Add("14tut0SPA","");
		oText.Add("14tut1SPA","Tiene un armamento de dos misiles");
		oText.Add("14tut2SPA","para luchar contra la “Madre Reina“.");
		oText.Add("14tut3SPA","");
		oText.Add("14tut4_0SPA","Los misiles se lanzan pulsando.");
		oText.Add("14tut4SPA","");
		
		oText.Add("14tutastitKOR","아파치 헬기 ");
		oText.Add("14tutasKOR","모함을 파괴하기 위한 로켓 2개가\n있습니다.\n\n쏘기 위하여 탭하세요.");
		oText.Add("14tutasCHI","地球武装部队的直升机储备了2枚打\n击\"母舰\"的导弹。\n\n点击火箭发射。");
		oText.Add("14tutastitJAP","アパッチヘリコプター");
		oText.Add("14tutasJAP","マザーシップにダメージを与える対\n地ミサイルを発射しよう。マザーシ\nップを破壊するまで発射を続けてみ\nよう。\n\nタップして発射しよう。");
		
		
		// Key 15tut3 exists only in the translations; French goes to 15tut4 with a blank 15tut2.
		oText.Add("15tuttit","Doodulance");
		oText.Add("15tut0","The Doodle Ambulance. It heels the");
		oText.Add("15tut1","mothership, you must destroy it"); 
		oText.Add("15tut2","quickly by taping it.(+300 points)");
		
		oText.Add("15tuttitRU","Летающая тарелка");
		oText.Add("15tut0RU","Лечит поврежденную “Mатку“.");
		oText.Add("15tut1RU","");
		oText.Add("15tut2RU","Уничтожается тапом.");
		oText.Add("15tut3RU","(+300 очков)");
		
		oText.Add("15tuttitFR","Soucoupe volante");
		oText.Add("15tut0FR","Elle répare un “vaisseau mère“");
		oText.Add("15tut1FR","endommagé.");
		oText.Add("15tut2FR","");
		oText.Add("15tut3FR","Destructible par une tape."); 
		oText.Add("15tut4FR","(+300 points)");
		
		oText.Add("15tuttitIT","Piatto volante");
		oText.Add("15tut0IT","Cura la “Regina“ danneggiata.");
		oText.Add("15tut1IT",""); 
		oText.Add("15tut2IT","Puoi distruggerla, “tappandola“.");
		oText.Add("15tut3IT","(+300 punti)");
		
		oText.Add("15tuttitGER","Die fliegende Untertasse");
		oText.Add("15tut0GER","Heilt die verletzte “Mutter“.");
		oText.Add("15tut1GER","" ); 
		oText.Add("15tut2GER","Es wird durch das Tippen vernichtet.");
		oText.Add("15tut3GER","(+300 Punkte)");
		
		oText.Add("15tuttitSPA","Platillo volador");
		oText.Add("15tut0SPA","Cura la “Madre Reina“ dañada.");
		oText.Add("15tut1SPA",""); 
		oText.Add("15tut2SPA","Se elimina pulsando.");
		oText.Add("15tut3SPA","(+300 puntos)");
		
		oText.Add("15tutastitKOR","두들 구급차");
		oText.Add("15tutasKOR","모함을 수리해서 빨리 탭하여 파괴해\n야 합니다.\n(+300점수)");
		oText.Add("15tutasCHI","飞碟修复损坏的母舰，\n点击摧毁（加300分）");
		oText.Add("15tutastitJAP","ドゥードゥランス");
		// The Japanese body keeps the points note in Latin letters rather than in the form used by
		// the other Asian entries.
		oText.Add("15tutasJAP","ドゥードゥランスはドゥードルの\n救急車です。マザーシップのダメー\nジを回復させますので、タップして\n速やかに破壊しましょう。\n(+300 points)");
		
		
		oText.Add("16tut0","Sometimes the warships must refuel");
		oText.Add("16tut1","and unload all the sucked up"); 
		oText.Add("16tut2","Doodleinvaders.");
		oText.Add("16tut3","The timer counts down the time left");
		oText.Add("16tut4","until the warships return.");
		
		oText.Add("16tut0RU","Kорабли ушли на базу для");
		oText.Add("16tut1RU","пополнения боеприпасов и запаса");
		oText.Add("16tut2RU","топлива.");
		oText.Add("16tut3RU","Tаймер показывает время");
		oText.Add("16tut4RU","оставшееся до возвращения");
		oText.Add("16tut5RU","кораблей.");
		
		oText.Add("16tut0FR","Les vaisseaux sont partis pour la base");
		oText.Add("16tut1FR","militaire pour un réapprovisionnement");
		oText.Add("16tut2FR","en munitions et combustible.");
		oText.Add("16tut3FR","Le minuteur indique le délai restant");
		oText.Add("16tut4FR","jusqu'au retour des vaisseaux.");
		
		oText.Add("16tut0IT","Le navi sono rientrate alla base per");
		oText.Add("16tut1IT","reintegrare le munizioni e le riserve di");
		oText.Add("16tut2IT","carburante.");
		oText.Add("16tut3IT","Il timer indica il tempo che rimane fino");
		oText.Add("16tut4IT","al rientro delle navi.");
		
		oText.Add("16tut0GER","Die Schiffe machten sich auf den Weg");
		oText.Add("16tut1GER","zur Basis, um Munition und Brennstoff");
		oText.Add("16tut2GER","zu ergänzen.");
		oText.Add("16tut3GER","Der Timer zeigt die Zeit, in der die");
		oText.Add("16tut4GER","Schiffe zurück sind.");
		
		oText.Add("16tut0SPA","Los barcos se fueron a la base para");
		oText.Add("16tut1SPA","reponer los pertrechos y el combustible.");
		oText.Add("16tut2SPA","");
		oText.Add("16tut3SPA","El temporizador indica el tiempo que");
		oText.Add("16tut4SPA","queda para que regresen los barcos.");
		
		// As in the earlier timer section, the Asian strings pad with runs of \n to split the text
		// into two blocks.
		oText.Add("16tutasKOR","\n때때로는 선박이 연료와 무기를 보\n출해져야 하고 죽인 온 침략자를 내\n려야 합니다.\n\n\n\n\n\n선박을 돌아오기 까지 남은 시간을\n보여줍니다.");
		oText.Add("16tutasCHI","\n船舶离开返回基地补充弹药和燃料。\n\n\n\n\n\n\n\n计时器上显示的是船返回所剩下\n的时间。");
		oText.Add("16tutasJAP","\n時々軍艦は燃料補給したり、吸い取\nったドゥードル侵略者を全て処分し\nなければなりません。\n\n\n\n\n\nタイマーは軍艦が戻るまでの残り時\n間をカウントします。");
		
		// Short interface labels follow; from here on each label has an English base key, five
		// European suffixed keys, and three Asian keys in the as form.
		oText.Add("tkills","KILLS");
		oText.Add("tkillsRU","УБИTO");
		oText.Add("tkillsFR","TUÉS");
		oText.Add("tkillsIT","UCCISO");
		oText.Add("tkillsGER","GETÖTET");
		oText.Add("tkillsSPA","ELIMINADOS");
		
		oText.Add("tkillsasCHI","死亡" );
		oText.Add("tkillsasJAP","人斬り");
		oText.Add("tkillsasKOR","죽었다");
		
		oText.Add("tbonus","BONUS");
		oText.Add("tbonusRU","БOHУC");
		oText.Add("tbonusFR","BONUS");
		oText.Add("tbonusIT","BONUS");
		oText.Add("tbonusGER","BONUSPUNKTE");
		oText.Add("tbonusSPA","BONOS");
		
		oText.Add("tbonusasCHI","奖励");
		oText.Add("tbonusasJAP","ボーナス");
		oText.Add("tbonusasKOR","보너스");
		
		// The English text is split over tts and tts3 with no tts2; only Russian and Spanish fill
		// the middle key tts2, so a three-part label must handle tts2 being absent for the other
		// languages.
		oText.Add("tts","Tap to");
		oText.Add("tts3","SHOOT");
		oText.Add("ttsRU","Tапни");
		oText.Add("tts2RU","чтобы");
		oText.Add("tts3RU","BЫCTPEЛИTЬ");
		oText.Add("ttsFR","Tapez pour");
		oText.Add("tts3FR","TIRER");
		oText.Add("ttsIT","“Tap“ per");
		oText.Add("tts3IT","SPARARE");
		oText.Add("ttsGER","Tippen zum");
		oText.Add("tts3GER","SCHIEßEN");
		oText.Add("ttsSPA","Dele un");
		oText.Add("tts2SPA","toque para");
		oText.Add("tts3SPA","DISPARAR");
		
		oText.Add("ttsasCHI","点击射击");
		// The Japanese and Korean labels stack their words with \n instead of using separate
		// numbered keys.
		oText.Add("ttsasJAP","タップ\nして発射");
		oText.Add("ttsasKOR","쏘기\n위해\n탭하세요");
		
		oText.Add("tyn","Your Name:");
		oText.Add("tynRU","Bаше Имя:");
		oText.Add("tynFR","Votre Nom:");
		oText.Add("tynIT","Il tuo nome:");
		oText.Add("tynGER","Dein Name:");
		oText.Add("tynSPA","Su Nombre:");
		
		oText.Add("tynasCHI","你的名字：");
		oText.Add("tynasJAP","お名前：");
		oText.Add("tynasKOR","당신의 이름 ");
		
		oText.Add("tscore","Your score:");
		oText.Add("tscoreRU","Bаш результат:");
		oText.Add("tscoreFR","Votre score:");
		oText.Add("tscoreIT","Il tuo punteggio:");
		oText.Add("tscoreGER","Deine Punkte:");
		oText.Add("tscoreSPA","Su puntuación:");
		
		// The Asian keys for the score label use the stem tys, not tscore, so the English key
		// cannot be turned into these by adding a suffix.
		oText.Add("tysasCHI","你的得分：");
		oText.Add("tysasJAP","スコア：");
		oText.Add("tysasKOR","당신의 결과 ");
		
		oText.Add("tbscore","Best score:" );
		oText.Add("tbscoreRU","Лучший результат:");
		oText.Add("tbscoreFR","Meilleur pointage :");
		oText.Add("tbscoreIT","Risultato migliore:");
		oText.Add("tbscoreGER","Das beste Ergebnis:");
		oText.Add("tbscoreSPA","Mejor puntuación:");
		
		// Same case as above: the best-score label uses the stem tbys for the Asian languages.
		oText.Add("tbysasCHI","最好成绩：");
		oText.Add("tbysasJAP","ベストスコア：");
		oText.Add("tbysasKOR","최고 점수");
		
		oText.Add("tscor","SCORES");
		oText.Add("tscorRU","PEЗУЛЬTATЫ");
		oText.Add("tscorFR","SCORES");
		oText.Add("tscorIT","RISULTATI");
		oText.Add("tscorGER","PUNKTZAHL");
		oText.Add("tscorSPA","PUNTUACIÓN");
		
		oText.Add("tscorasCHI","分数" );
		oText.Add("tscorasJAP","スコア");
		oText.Add("tscorasKOR","결과");
		
		
		// The English first word carries a trailing space inside the string, and the label is
		// split over tmoreg and tmoreg2 in every European language.
		oText.Add("tmoreg","MORE ");
		oText.Add("tmoreg2","GAMES");
		oText.Add("tmoregRU","ДPУГИE");
		oText.Add("tmoreg2RU","ИГPЫ");
		oText.Add("tmoregFR","AUTRES");
		oText.Add("tmoreg2FR","JEUX");
		oText.Add("tmoregIT","ALTRI");
		oText.Add("tmoreg2IT","GIOCHI");
		oText.Add("tmoregGER","ANDERE");
		oText.Add("tmoreg2GER","SPIELE");
		oText.Add("tmoregSPA","OTROS");
		oText.Add("tmoreg2SPA","JUEGOS");
		
		// The Asian keys for this two-part label use other and games as stems with the language
		// code appended directly, with no as form.
		oText.Add("otherCHI","其他");
		oText.Add("gamesCHI","游戏" );
		oText.Add("otherJAP","他の" );
		oText.Add("gamesJAP","ゲーム");
		oText.Add("otherKOR","다른");
		oText.Add("gamesKOR","게임");
		
		oText.Add("tplay","PLAY");
		oText.Add("tplayRU","ИГPATЬ");
		oText.Add("tplayFR","JOUER");
		oText.Add("tplayIT","GIOCARE");
		oText.Add("tplayGER","SPIELEN");
		oText.Add("tplaySPA","JUGAR");
		
		// The Asian play keys reverse the stem to playt rather than following tplay.
		oText.Add("playtCHI","开始游戏" );
		oText.Add("playtJAP","プレイする");
		oText.Add("playtKOR","플레이" );
		
		// The English key here is menu_button, while the Asian keys use tmenuas; the European
		// suffixes still attach directly to menu_button.
		oText.Add("menu_button","MENU");
		oText.Add("menu_buttonRU","MEHЮ");
		oText.Add("menu_buttonFR","MENU");
		oText.Add("menu_buttonIT","MENU");
		oText.Add("menu_buttonGER","MENÜ");
		oText.Add("menu_buttonSPA","MENÚ");
		
		oText.Add("tmenuasCHI","菜单");
		oText.Add("tmenuasJAP","メニュー");
		oText.Add("tmenuasKOR","메뉴" );
		
		
		oText.Add("tlvl","LEVEL");
		oText.Add("tlvlRU","УPOBEHЬ");
		oText.Add("tlvlFR","NIVEAU");
		oText.Add("tlvlIT","LIVELLO");
		oText.Add("tlvlGER","LEVEL");
		oText.Add("tlvlSPA","NIVEL");
		
		oText.Add("tlvlasCHI","等级");
		oText.Add("tlvlasJAP","レベル");
		oText.Add("tlvlasKOR","기준");
		
		// Every language, Asian ones included, splits this label over two keys; the Asian second
		// part is tgo2as plus the code.
		oText.Add("tgo","GAME");
		oText.Add("tgo2","OVER");
		oText.Add("tgoRU","ИГPA");
		oText.Add("tgo2RU","OKOHЧEHA");
		oText.Add("tgoFR","LE JEU EST");
		oText.Add("tgo2FR","TERMINÉ");
		oText.Add("tgoIT","FINE DEL");
		oText.Add("tgo2IT","GIOCO");
		oText.Add("tgoGER","SPIEL");
		oText.Add("tgo2GER","VORBEI");
		oText.Add("tgoSPA","JUEGO");
		oText.Add("tgo2SPA","FINALIZADO");
		
		oText.Add("tgoasCHI","游戏");
		oText.Add("tgo2asCHI","结束");
		oText.Add("tgoasJAP","ゲーム");
		oText.Add("tgo2asJAP","オーバー");
		oText.Add("tgoasKOR","게임");
		oText.Add("tgo2asKOR","오버 ");
		
		// The European rating prompts are of very different lengths; these are single keys with no
		// line splitting, unlike the tutorial texts.
		oText.Add("trateit","Rate if you like it!");
		oText.Add("trateitRU","Понравилось, хотите оценить игру?");
		oText.Add("trateitFR","Aimez-vous le jeu ? Voulez-vous le classer ?");
		oText.Add("trateitIT","Ti è piaciuto, vuoi valutare questo gioco?" );
		oText.Add("trateitGER","Haben Sie Spaß bekommen? Möchten Sie das Spiel bewerten?");
		oText.Add("trateitSPA","¿Le gustó, quiere valorar el juego?");
		
		oText.Add("trateitasCHI","喜欢吗，想评价一下游戏吗？");
		oText.Add("trateitasJAP","このゲームが面白いと思ったら、ぜひ評価をしてください！");
		oText.Add("trateitasKOR","게임을 좋아하면 평가하세요!" );
		
		
		// A second, shorter rating prompt kept under its own key set, trateit33.
		oText.Add("trateit33","Rate the game");
		oText.Add("trateit33RU","Оцени эту игру");
		oText.Add("trateit33FR","Classez le jeu");
		oText.Add("trateit33IT","Valuta questo gioco"); 
		oText.Add("trateit33GER","Werte das Spiel!");
		oText.Add("trateit33SPA","Valora este juego");
		
		oText.Add("trateit33asCHI","评价这个游戏"); 
		oText.Add("trateit33asJAP","ゲームを評価してください");
		oText.Add("trateit33asKOR","이 게임을 평가하세요");
		
		oText.Add("tnewgame","NEW GAME");
		oText.Add("tnewgameRU","HOBAЯ ИГPA");
		oText.Add("tnewgameFR","NOUVELLE PARTIE");
		oText.Add("tnewgameIT","NUOVO GIOCO");
		oText.Add("tnewgameGER","NEUES SPIEL");
		oText.Add("tnewgameSPA","NUEVO JUEGO");
		
		oText.Add("tnewgameasCHI","新游戏");
		oText.Add("tnewgameasJAP","新しいゲーム");
		oText.Add("tnewgameasKOR","새 게임" );
		
		
		oText.Add("trestart","RESTART");
		oText.Add("trestartRU","EЩЁ PAЗ");
		oText.Add("trestartFR","REDÉMARRER");
		oText.Add("trestartIT","RIAVVIO");
		oText.Add("trestartGER","NEU STARTEN");
		oText.Add("trestartSPA","REINICIAR");
		
		oText.Add("trestartasCHI","重新启动");
		oText.Add("trestartasJAP","再起動");
		oText.Add("trestartasKOR","재시작" );
		
		
		// Lower-case prompt, stored as written; no case conversion is applied anywhere in this
		// table.
		oText.Add("ttap","tap to continue");
		oText.Add("ttapRU","тапни для продолжения");
		oText.Add("ttapFR","tapez pour continuer");
		oText.Add("ttapIT","“tappa“ per continuare");
		oText.Add("ttapGER","tippe, um fortzusetzen");
		oText.Add("ttapSPA","pulsa para continuar");
		
		oText.Add("ttapasCHI","在任何地方点击继续");
		oText.Add("ttapasJAP","続ける場合はどこかをタップしてください");
		oText.Add("ttapasKOR","계속하기 위하여 탭하세요" );
		
		
		// Separate from tscore and tscor: tscoret holds the single word, tscore the label with a
		// colon, and tscor the plural heading.
		oText.Add("tscoret","SCORE");
		oText.Add("tscoretRU","CЧET");
		oText.Add("tscoretFR","SCORE");
		oText.Add("tscoretIT","PUNTEGGIO");
		oText.Add("tscoretGER","PUNKTE");
		oText.Add("tscoretSPA","PUNTUACIÓN");
		
		oText.Add("tscoretasCHI","分数");
		oText.Add("tscoretasJAP","スコア");
		oText.Add("tscoretasKOR","득점" );
		
		// Last table entries; language detection starts below only after every Add has succeeded.
		oText.Add("tplayert","PLAYER");
		oText.Add("tplayertRU","ИГPOK");
		oText.Add("tplayertFR","JOUEUR");
		oText.Add("tplayertIT","GIOCATORE");
		oText.Add("tplayertGER","SPIELER");
		oText.Add("tplayertSPA","JUGADOR");
		
		oText.Add("tplayertasCHI","选手");
		oText.Add("tplayertasJAP","プレイヤー");
		oText.Add("tplayertasKOR","플레이어");
		
		// The checks are separate ifs rather than else-if, but each compares against a different
		// enum value, so at most one matches and sets the code. A system language outside these
		// eight, English included, matches none and leaves the field at its current value.
		if(Application.systemLanguage==SystemLanguage.Russian)
		{
			language="RU";
		}
		if(Application.systemLanguage==SystemLanguage.French)
		{
			language="FR";
		}	
		if(Application.systemLanguage==SystemLanguage.Italian)
		{
			language="IT";
		}
		if(Application.systemLanguage==SystemLanguage.German)
		{
			language="GER";
		}
		if(Application.systemLanguage==SystemLanguage.Spanish)
		{
			language="SPA";
		}
		if(Application.systemLanguage==SystemLanguage.Japanese)
		{
			language="JAP";
		}
		// Only the enum value SystemLanguage.Chinese is tested here; a system language reported
		// under any other enum value does not select CHI.
		if(Application.systemLanguage==SystemLanguage.Chinese)
		{
			language="CHI";
		}
		if(Application.systemLanguage==SystemLanguage.Korean)
		{
			language="KOR";
		}
	}

	/// <summary>
	/// Empty; all setup is in Awake so that it is done before other scripts' Start calls.
	/// </summary>
	void Start ()
	{
		
	}

	/// <summary>
	/// Checked every frame; each key sets the shared language field, so every later read anywhere
	/// in the game sees the new code. No key here switches to a European language or back to the
	/// detected one.
	/// </summary>
	void Update ()
	{
		// GetKeyDown is true only in the frame the key goes down, so holding the key assigns the
		// code once rather than every frame.
		if(Input.GetKeyDown(KeyCode.F1)==true)
		{
			language="KOR";
		}
		if(Input.GetKeyDown(KeyCode.F2)==true)
		{
			language="CHI";
		}	
		if(Input.GetKeyDown(KeyCode.F3)==true)
		{
			language="JAP";
		}
	}
}
