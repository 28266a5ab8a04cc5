/*
 * Holds the game's shared tuning data as compile-time constants, two enums and public static
 * fields and arrays that any code reads through the type name without creating an instance. None
 * of it has behaviour: the enums name ways a game can be lost or must be played, the dictionary
 * turns each loss reason into display text, and the arrays supply per-level numbers, name pools
 * and string keys. Every non-const field is public static and writable, so a value changed at
 * runtime is seen by every later reader for the rest of the process. The per-level tables differ
 * in length (40, 32 and 30 entries), so each table's valid index range must be checked on its own
 * rather than assumed to be shared.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// An ordinary, non-static class, but every member is either const or static, so an instance would
/// carry no data of its own and all access goes through GameData directly.
/// </summary>
public class GameData {

	/// <summary>
	/// These are const, so each value is copied into the code that uses it at compile time; editing
	/// a value here only takes effect in code that is recompiled afterwards.
	/// </summary>
	public const string HealthPackID_10 = "healt_pack_10";
	public const string ShieldID_5 = "protection_shield_5";
	public const string SlowMotionID_5 = "slowmotion_5";

	/// <summary>
	/// "healt_pack_100" begins with the whole of HealthPackID_10's value, and
	/// "protection_shield_50" begins with "protection_shield_5", so a StartsWith or Contains test
	/// on a short ID also matches its long partner; only an exact comparison tells them apart. The
	/// slow-motion pair has no such overlap.
	/// </summary>
	public const string HealthPackID_100 = "healt_pack_100";
	public const string ShieldID_50 = "protection_shield_50";
	public const string SlowMotionID_100 = "slowmotion_100";


	/// <summary>
	/// Default is the first member and so has the value 0, which is also what
	/// default(GameLostReason_) and an unassigned field of this type hold. The members are numbered
	/// 0 to 9 in declaration order, so inserting or reordering one shifts the numbers of the
	/// members after it wherever they are stored as integers.
	/// </summary>
	public enum GameLostReason_ {
		Default,
		YouShotDead,
		YouBusted,
		YouDead,
		TargetsNotKilled,
		TargetsNotSaved,
		TimeOver,
		NotEnoughHeadShot,
		YouMissedTooManyShots,
		TargetsEscaped
	}

	/// <summary>
	/// Four members numbered 0 to 3 in declaration order, with Default at 0, so a field of this
	/// type that is never assigned reads as Default.
	/// </summary>
	public enum GameOverCondition {
		Default,
		HeadShot,
		DontMissShot,
		DontLettargetToPass
	}

	/// <summary>
	/// Holds one entry for each of the ten GameLostReason_ members, so looking up any declared
	/// member succeeds. An integer cast to GameLostReason_ outside 0 to 9 is not a key, and the
	/// indexer throws KeyNotFoundException for it, while TryGetValue returns false. The field is
	/// public static and not readonly, so any code can replace the dictionary or change an entry,
	/// and the change is global.
	/// </summary>
	public static Dictionary<GameLostReason_ , string> GameLoatReasonNew = new Dictionary<GameLostReason_ , string>
	{
		{GameLostReason_.Default , "Default"},
		{GameLostReason_.YouShotDead , "You Shot Dead"},
		{GameLostReason_.YouBusted , "You Busted"},
		{GameLostReason_.YouDead , "You Dead"},
		{GameLostReason_.TargetsNotKilled , "Targets Not Killed"},
		{GameLostReason_.TargetsNotSaved , "Targets Not Sved"},
		{GameLostReason_.TimeOver , "Time Over"},
		{GameLostReason_.NotEnoughHeadShot , "Not Enough Head Shot"},
		{GameLostReason_.YouMissedTooManyShots , "You Missed Too Many Shots"},
		{GameLostReason_.TargetsEscaped , "Target Escaped"},
	};

	#region Gamedata

	/// <summary>
	/// Plain int counters and thresholds rather than const, so they can be tuned at runtime; code
	/// that reads them gets whatever value is current at the moment of reading.
	/// </summary>
	public static int missionAfterUseCondition = 10;
	public static int maxTargetEscaped  =2;
	public static int maxShotMissed =5;
	public static int WindowEnemyAfterLevels = 3;
	public static int CommandoEnemyAfterLevels = 3;

	#endregion


	#region Identify players
	/// <summary>
	/// Each value is the same text as its field's name. Renaming a field therefore leaves the
	/// string unchanged, and changing a string changes what every user of that field receives.
	/// </summary>
	public static string EnglishBoypicno ="EnglishBoypicno";
	public static string EnglishGirlpicno ="EnglishGirlpicno";
	public static string ChineseBoypicno ="ChineseBoypicno";
	public static string Chinesegirlpicno ="Chinesegirlpicno";
	public static string hinduBoypicno ="hinduBoypicno";
	public static string hindugirlpicno ="hindugirlpicno";
	public static string muslimboypicno ="muslimboypicno";
	public static string muslimgirlpicno ="muslimgirlpicno";
	
	/// <summary>
	/// Fixed per-group integers, paired boy and girl. The English and Chinese pairs match (320 and
	/// 258), while the Hindu pair differs (159 against 109), so the two members of a pair cannot be
	/// assumed equal.
	/// </summary>
	public static int Englishboymaxlenght =320;
	public static int EnglishGirlmaxlenght =320;
	public static int Chineseboymaxlenght =258;
	public static int ChineseGirlmaxlenght =258;
	public static int Hinduboymaxlenght =159;
	public static int Hindugirlmaxlenght =109;
	public static int Muslimboymaxlenght =59;
	public static int MuslimGirlmaxlenght =59;

	/// <summary>
	/// The same kind of per-group integers for a second set of groups. The pairs match at 29, 19
	/// and 39, except the Sports pair, which is 59 for boys and 509 for girls.
	/// </summary>
	public static int BollywoodBoysmaxlenght =29;
	public static int BollywoodGirlsmaxlenght=29;
	public static int ChineseHeromaxlenght = 19;
	public static int ChineseHeroinsmaxlenght = 19;
	public static int HollywoodBoysmaxlenght = 39;
	public static int HollywoodGirlsmaxlenght = 39;
	public static int SportsBoysmaxlenght = 59;
	public static int Sportsgirlsmaxlenght = 509;


	/// <summary>
	/// String values that code receives when it reads these fields. For most of them the text
	/// matches the field name exactly.
	/// </summary>
	public static string IsAmericanBoysDownloaded = "IsAmericanBoysDownloaded";
	public static string IsAmericanGirlsDownloaded = "IsAmericanGirlsDownloaded";
	public static string IsChineseBoysDownloaded = "IsChineseBoysDownloaded";
	public static string IsChineseGirlsDownloaded = "IsChineseGirlsDownloaded";
	public static string IsIndianBoysDownloaded = "IsIndianBoysDownloaded";
	public static string IsIndianGirlsDownloaded = "IsIndianGirlsDownloaded";
	public static string IsMuslimBoysDownloaded = "IsMuslimBoysDownloaded";
	public static string IsMuslimGirlsDownloaded = "IsMuslimGirlsDownloaded";
	public static string IsBollywoodBoysDownloaded = "IsBollywoodBoysDownloaded";
	public static string IsBollywoodGirlsDownloaded = "IsBollywoodGirlsDownloaded";
	/// <summary>
	/// For this field and the Sports and Chinese hero ones below, the field name and its text
	/// differ: IsHollywoodBoyssDownloaded holds "IsHollywoodBoysDownloaded",
	/// IsSportsBoyssDownloaded holds "IsSportsBoysDownloaded" and IsChineseHerosDownloaded holds
	/// "IsChineseHeroDownloaded". Only the string values matter at runtime, so keep them as they
	/// are unless every place that relies on them changes too.
	/// </summary>
	public static string IsHollywoodBoyssDownloaded = "IsHollywoodBoysDownloaded";
	public static string IsHollywoodGirlsDownloaded = "IsHollywoodGirlsDownloaded";
	public static string IsSportsBoyssDownloaded = "IsSportsBoysDownloaded";
	public static string IsSportsGirlsDownloaded = "IsSportsGirlsDownloaded";
	public static string IsChineseHerosDownloaded = "IsChineseHeroDownloaded";
	public static string IsChineseHeroinsDownloaded = "IsChineseHeroinsDownloaded";
	
	#endregion

	#region GameLevels
	/// <summary>
	/// A 5 by 8 rectangular array in which element [w, l] holds "w" + (w + 1) + "l" + l. For
	/// example, [2, 3] is "w3l3" and [0, 0] is "w1l0", so the world number in the text counts from
	/// 1 while the level number counts from 0. GetLength(0) is 5 and GetLength(1) is 8, for 40
	/// cells in all.
	/// </summary>
	public static string[,] WorldAndLevels = 	new string [5,8]
	{
		{"w1l0","w1l1","w1l2","w1l3","w1l4","w1l5","w1l6","w1l7"},
		{"w2l0","w2l1","w2l2","w2l3","w2l4","w2l5","w2l6","w2l7"},
		{"w3l0","w3l1","w3l2","w3l3","w3l4","w3l5","w3l6","w3l7"},
		{"w4l0","w4l1","w4l2","w4l3","w4l4","w4l5","w4l6","w4l7"},
		{"w5l0","w5l1","w5l2","w5l3","w5l4","w5l5","w5l6","w5l7"},

	};
	#endregion

	#region PlayerDataNames

	/// <summary>
	/// Mixes upper-case Latin, pinyin with tone marks, and Chinese characters. Some entries begin
	/// with a space (for example " 花"), and some appear twice ("君怡", "Jiàn Yì", "ZHONG", "Dong").
	/// Entries are kept exactly as written, so a random pick can repeat a name or show leading
	/// whitespace, and any text component that shows them needs a font with CJK glyphs.
	/// </summary>
	public static string[] artificialPlayerNamesChineseBoys =
	{
		"AIGO","BINGWEN","BOLIN","BOJING", "CHENGLEI", "CHONGAN", "DEMING", "DEWIE", "DONGHAI", "FANG", "JIANG", "JIAYI", "JIN","JING","KNAG",
			        "KANG", "LEI", "Lie","MANCHUA", "PING", "Peizhi", "QIANFAN", "QIANG", "QIU", "SHEN", "SHIHONG", "SHINING", "SHOI","SONG", "TUNG", "WEN", "WENYON", "XIONG",
			        "XIAOBO", "XIAOWEN", "XIASHENG","XIN", "Xiu", "Yingji", "Yaochuan", "ZAMIN", "ZHIXIN", "ZHONG", "ZIANG","Hàn Róng","Jiàn Yì","Yǎ Dé","安荣",
			        "翰荣","健义","君怡","伟新","志明","君怡","修博","翰榮","杰禮","雅德","安督","安榮","Jiàn Yì","Zhì Míng","Jūn Yí","CHAO",
			        "CHAUNG","CHENG","CHENRIC","CHUN","KONG","DISHI","DISUNG","GUANG","GOWELL","HORACIO",
			        "超","潮","成","诚","东","栋", "冠廷","桂英","海","恒","华"," 花","煌","凰","家豪","健宏","静怡","坤","林","琳",
			        "美","梅","慕","木","娜","暖","Nuan","Qing","青","清","Rong","荣","融","容",
			        "Shi","时","实","史","石","Shufen","淑芬","顺","Shun","素","肃","涛",
			        "SU","TAI","TAO","SHUI","翔","祥","湘","香","秀兰","秀英","雪"," 学","勋"," 迅",
			        "XIUYING","XIULAN","XIU","XUN","YAHUI","XIANG","雅","雅惠","雅玲","艳", " 岩",
			        "雅婷", " 雅雯","Yaling","Yan","Yang","Yating","Yawen"," 雅筑"," 怡君", " 银", " 音", " 荫",
			        " 勇", "永", " 玉", " 愉", " 雨"," 宇", "裕","Yazhu","YIJUN","yin","YOUNG","YU",
			        "YAZHU"," 云", " 允", " 泽东", " 珍", " 真", " 贞", " 震"," 正", " 政", " 志豪", " 智豪"," 中", " 忠",
			        "ZEDONG","ZHEN","ZHENG","ZHIHAO","ZHONG","ZHOI","Ah","An","Ai","Aho","Adam","Actmo","Adair","Amu","Acu","Adamo",
			        "Bai","Bao","Biming","Bo","Bmo","Chang","Chao","Chen","Cheng","Chin","Da","Daquan","Dequan","Dong","Dong","Fa",
			        "Fai","Fan","Fang","Feng","Gang","Guang","Guo","Hai","Han","He","Heng","Ho","Hong","Hua","Ji","Jia","jian","Jiang",
			        "Jiao","Jie","Jing","Ju","Jun","Lei"
	};
	/// <summary>
	/// A much shorter pool than the boys' list, mostly in Latin letters. The "//Chinese Girls" line
	/// inside the initializer is a comment, not an entry.
	/// </summary>
	public static string[] artificialPlayerNamesChineseGirls =
	{
		//Chinese Girls 
		"Agnete","Agnetha","Agot","Agota","Agueda","Ah","Ahlai","Ai","Agrippa","Adina","Bertha","Bertie","Beryl","Bess","Beth","Catalina",
		"Catia","Catrina","Cecilia","Cecily","Deb","Debbie","Debonnaire","Deborah","Dee",
		"Fa","Fleur","Flick","Flo","Floor","Ubon","Ulla","Ulrika","Ute","Usha", "Wei","wen","wendy","wera",
		"Wanda","Ya","Yadira","Yaffa","Yakira","Yan","Xandra","Xenia","Xanthe","Xiu","Xuan"
	};
	/// <summary>
	/// A pool of Latin-letter names with no whitespace inside any entry; its length is whatever the
	/// initializer holds, so index it through Length rather than a fixed count.
	/// </summary>
	public static string[] artificialPlayerNamesMuslimBoy =
	{
			"Aabad", "Aaban","Aabdar","Aabid","Aabidullah","Aabir","Aabis","Aabzaari","Aabzari","Ashraf","Baadi","Baadir",
			"Baahir","Baahi","Baasim","Ebi","Ebrahim","Eeda","Eezah","Ehsaan","Saabih","Saad","Saadan","Saadi","Sahran",
			"Saafi","Saaim","Sabbar","Sabbir","Sabbaq","Naadir","Naadim","Naajy","Naasir","Naba","Maabad","Maad","Maadil",
			"Maani","Maarif","Haadi","Husnain","Haail","Haaroon","Haami","Labiib","Labis","Faaiq","Faaiz","Faariq"

	};
	/// <summary>
	/// Same shape as the boys' pool: single Latin-letter names, read by index, with the length
	/// fixed by the initializer.
	/// </summary>
	public static string[] artificialPlayerNamesMuslimGirl =
	{
        "Aabira", "Aabish", "Aabroo","Aadila","Aafa","Aafira","Aaila","Aaiza","Aakifa","Aaleyah","Iba","Ibadaat","Ibreez",
			"Ifra","Irum","Maaarifa","Maab","Maali","Maarij","Maawa","Saabira","Saadaa","Saadia","Saaf","Saafah","Saahibah","Saaiha",
			"Saairah","Saalikah","Saalima","Saama","Raabia","Raabiah","Raaina","Raameen","Taaiba","Taal","Taasees","Taba","Tabassum",
			"Haadiya","Haafizah","Haajar","Haalah","Haani","Faahima","Faaiza","Fatima","Fakhira","Faariha"

	};
	/// <summary>
	/// A long pool in which some names appear more than once (for example "Eshan", "Ekansh" and
	/// "Pandu"), so picks drawn from it are not guaranteed to be distinct. At least one entry,
	/// "Hari Charan", contains an inner space.
	/// </summary>
	public static string[] artificialPlayerNamesHinduBoy =
	{
		"Aabhas", "Abher", "Aadarsh", "Aadavan", "Aadesh", "Aadi", "Aadijay", "Aadit", "Aaditeya", "Aadish", "Aadinath", "Agney", "Ahwaanith", "aakar",
			"Aakash", "aakanksh", "Aalok", "Alok", "Amod", "Aarive", "Aaron", "Aatish", "Abala", "Abalendu", "Abdulgafoor", "Abduljabaar", "Abdul",
			"Abhay", "Abheek", "Abhi", "Abhidhava", "Abhidha", "Abhidi", "Abhigyan", "Abhiji", "Abhijit", "Baadil", "Bahir", "Baahubali", "Baasim",
			"Babala", "Babri", "BAdri", "Baha", "Badrinath", "Chaarudut", "Chaaruhaas", "Chaga", "Capin", "Chahel", "Chakor", "Chakardev", "Chakshu",
			"Chaman", "Champak", "Chandal", "Chandan", "Daruk", "Darun", "Dahana", "Daha", "Daivia", "Daksh", "Dakshi", "Daksin", "Dakshina",
			"Dalajita", "Dalip", "Eshan", "Ebadah", "Edha", "Ehan", "Eshan", "Eshwar", "Egaiarasu", "Eka", "Ekaksha", "Ekaant", "Ekachuda", "Ekadant",
			"Ekagarh", "Ekak", "Ekala", "Ekana", "Ekamukha", "Ekanth", "Ekanta", "Ekansh", "Ekalavya", "Ekansh", "Ekaraya", "Ekasarage", "Ekatan",
			"Ekdak", "Ekendra", "Ekesa", "Faraj", "Faris", "Fadi", "Fakhray", "Faldu", "Fanindra", "Fanishwar", "Fatik", "Gabhasti", "Gagaga", "Gagndeep",
			"Gaganjyot", "Gaja", "Gajadhar", "Gajapati", "Jajanand", "Gajari", "Gajendrenanth", "Gana", "Ganaka", "Gandhik", "Gandharaj", "Gandharva",
			"Gandehsa", "Dandira", "Gandhik", "Gandiva", "Ganesh", "Grangadutt", "Gangeya", "Gangol", "Garga", "Garhpati", "Garisht", "Gaurav", "Gauresh",
			"Gautam", "Gayal", "Gayan", "Geet", "Ghalib", "Giaan", "Gitilal", "Gitish", "Gopal", "Gopesh", "Gorakh", "Gotam", "Granthik", "Gurmeet",
			"Gunavar", "Gurpeet", "Guru", "Gurudeva", "Gurudutt", "Gvalipa", "Guvinda", "Gurvinder", "Gyaneshwar", "Haadi", "Harith", "Hakesh", "Hanesh",
			"Hansaja", "Hansraj", "Hansal", "Januaman", "Hanup", "Haradeva", "Hardik", "Pandya", "Hak", "Virat", "Ibha", "Ibhya", "Ibdham", "Ijay", "Ikshu",
			"Ilya", "Inakanta", "Indaresh", "Indadu", "Indradutt", "Indramedin", "Indrakila", "Indrakanta", "Indraneel", "Indrajeet", "Indrajun", "Indrasuta",
			"Indrasavat", "Indratan", "Indravan", "Indulal", "Ishit", "Ishir", "Ishat", "Itish", "Ivilaka", "Jagandra", "Jagad", "Jadhav", "Jagadev", "Jagadish",
			"Jagajiva", "Jagadratu", "Jagan", "Jaganmani", "Jagannath", "Jagannetra", "Jaganpathi", "Jaganprita", "Jagatjita", "Jagesh", "Jagnu", "Jahan",
			"Jaideep", "Jaigath", "Jaigopal", "Jai", "Jaikar", "Jaiman", "Jaipal", "Jaipriya", "Jaishukh", "Jaitra", "Jaivah", "Jaiwant", "Jaldev",
			"Jalapati", "Jalendu", "Janav", "Janith", "Janendra", "Jasapal", "Jasamit", "Jaspal", "Jashwant","Jatin","Jatan","Jay","Jayadatta","Jaidutt",
			"Jayraj","Jayesh","Jeet","Jignesh","Jina","Jinadev","Jitandra","Jivini","Jivitesh","Kaaliya","Kaarikeya","Kabandhin","Kahli","Kahola","Kailash","Kailas",
			"Kailashnath","Kalafuru","Kalash","Kalidas","Kalinga","Kalith","Kalki","Kalyan","Kamalesh","Kamik","Janwajit","Kapil","Kapali","Kapirath",
			"Karnik","Karun","Karna","Kashinath","Kathith","Katran","Kaushal","KAvan","Kedar","Kedarnath","Keshav","Kashav","Khushal","Kiran","Kirik",
			"Kirin","Kirit","Lakhan","Lailesh","Laksa","Lahsaka","Lakshan","Sachin","Pathan","LAksin","Lalitaka","Lalit","Lallan","Lasit","Lukesh","Maadhav",
			"Maaran","Maandhata","Maari","Mada","Madan","Madanpal","Madaraga","Madhav","Madhu","Madhavdas","Madhuja","Madin","Magan","Magadh","Mahadev",
			"Mahaj","Mahamani","Mahi","Maharshi","Mahavir","Mahendra","Mahesh","Mahish","Maniak","Manav","Mandar","Manish","Manjeet","Manindra","Manuj",
			"Marut","Madhavat","Mohit","Sharma","Misal","Mithun","Mitra","Mohak","Mohan","Mohin","Mukesh","Mukut","Murali","Nabhi","Nabhij",
			"Nabhya","Magraj","Magarin","Naigish","Naitik","Nakul","Nanak","Namaih","Nandran","Natwar","Navish","Nikhil","Nitish","Nirajit","Nishan",
			"Nithik","Nitin","Ojha","Oja","Ojhal","Okas","Om","Omarjeet","Omkara","Pavan","Pandu","Padmesh","pallav","Pandu","Prem",
			"Pankaj","Parag","Param","Paramesh","Paresh","Parthiv","Patel","Smit","Parvesh","Pathik","Pavan","Piyush","Poojit","Parbhas",
			"Prabhat","Prabhav","Prabhu","Paradeet","Parsad","Prasad","Prithu","Prithvi","Pujesh","Punit","Radhak","Raghu","Raghuvir",
			"Raghuram","Raghupati","Raghbir","Rahul","Raaj","Raj","Rajeev","Rajendra","Rajesh","Rajiv","Rajit","Ram","Ramdutt","Raman",
			"Ramesh","Rameshwar","Ramnath","Randhir","Rangith","Ranjit","Ranjive","Rathin","Rathik","Ravi","Ravindra","Rahan","Roshan",
			"Rishi","Rohant","Ronav","Saagar","Sajal","Shiv","Sirinath","Sajay","Saiv","Samir","Samprit","Sanjay","Sanil","Saroj","Sarur",
			"Satyajit","Tanoj","Tapsa","Tanju","Thakur","Tarun","Uday","Ubdhav","Udgat","Vachin","Vijay","Vasu","Vicky","Yadav","Yuvaraj",
		"yaja","Yuvaan","Yuvi","Aadarsh","Aadidev","Aadinath","Aaditya","Aagam","Aagney","Aakaar","Aakar","Aalap","Aapt","Baalaark","Baanbhatt",
		"Baasima","Babu","Badri","Chadna","Chakor","Chakradhar","Chakresh","Chaman","Daler","Dandak","Dara","Darshak","Darshan","Ekaatmaa",
		"Ekambar","Eknath","Ekodar","Ekram","Gajaanan","Ganapati","Gajkaran","Gangesh","Gangol","Hanuman","Hari Charan","Hari","Harsh","Hrithik",
		"Indra","Indrajit","Ishwar","Jagan","Jagat","Karan","Kashi","Kishor","Krishna","Laksman"	
	};
	/// <summary>
	/// Several entries begin with a space or a lower-case letter (for example " Mehul" and
	/// "samata"), and names such as "Sara" and "Madhu" repeat. Strings are used as written, so any
	/// trimming or capitalising is up to the caller.
	/// </summary>
	public static string[] artificialPlayerNamesHinduGirl =
	{
		"Aadhya","Aanadi","Anachal","Aratika","Aratrika","aarti","Aarohi","Aasha","Aashi","ashita","Aashna","aabhisri","Abhirka","Adhya","Aditi",
			"Adithi","Akasi","Alisha","Amarta","Amita","Amrapali","Aprita","Amritkala","Anadya","Anaghya","Anala","Anamra","Anandi","Anathi","Anchal",
			"Andka","Anita","Anju","Anjitha","Anusri","Anvita","Anya","Apala","Aranam","Arohi","Aruna","Arya","Asavari","Asha","Atasi","Asmita","Asita",
			"Ayanah","Ayodhika","Bhagya","Bhaima","Bhakti","Bharati","Bhavana","Bhavani","Bhoomi","Bhumi","Bhoomika","Bindu","Binita","Champa","Chameli",
			"Chada","Chahana","Chandika","Chandrakali","Chaya","Churita","Citi","Citra","Citrali","Citrasri","Cinta","Daya","Depa","Depali","Deepana","Deepamala",
			"Deeba","Dipika","Deshna","Devaga","Devi","Devika","Deisi","Divya","Dixita","Drsika","Dulari","Durga","Easitha","Edha","Esha","Ershita",
			"Eka","Eshitka","Eshika","Eta","Erhaha","Gaytri","Gaganna","Gajra","Ganga","Ganika","Garfi","Gatika","Gauri","Gaura","Geeti","Geeta","Geshna",
			"Gita","Gowri","Hansika","Hari","Harsika","Harita","Harmya","Hema","Hima","Idhaya","Iha","Ihitha","Indu","Undumati","Induja","Isheeta","Ishta",
			"Ishwri","Isiri","Isita","Janaki","Jansi","Jashvi","Jarul","Kajal","Kajol","Kaki","Kakoli","Kalpana","Kalapini","Kalamani","Kamala","Kamali","Kamalini",
		    "Kamana","KAnika","Kaniya","Kanmani","Lajita","Laksha","Lakshita","Lalita","Langali","Latika","Lekha","Lilu","Likita","Manika","Mansa",
			"Madani","Madhu","Madhurya","Madri","Magadhi","Megha","Madhuri","Madira","Mahakali","Mahati","Mahima","Mahika","Maina","Naina",
			"Maitra","Manali","Manvi","Manda","Manika","Manisi","Manju","Marya","Madhavi","Meeta","Meera","Meghamala","Meghana","Meer"," Mehul","Mitali","Mita","Mithusi","Murti","Saanjh","Saanvi",
			"Sara","Sabia","Sachika","Sachita","Sakina","Sakuni","Samani","samata","Simitri","Samika","Samiksha","Sanjuka","Sapna","Sara","Savitri","Sarela","sarasi","Saraswati","Sarika",
			"sarjana","sarupa","Rupa","Savita","Navita", "Sejal","Seeta","Seerat","Shamita","Shanta","Shanti","Sharada","Sharadha","Shashi","Sheela","Shirya","Shubhra","sidhi","Sikta",
			"Sneha","Sobha","Shobha","Sohana","Sonali","Sonia","Sonika","Sonita","Sinita","Sumita","Surekha","Rekha","Aabha","Aadab","Aadarshini","Aademma",
			"Aadhya","Aadilakshmi","Aadita","Aagni","Aagyeyi","Aahana","Baaji","Baalaamani","Babita","Badarika","Badra","Caitlin","Camelia","Camille","Candalaa",
			"Candrii","Daania","Daedeepya","Daevani","Daevasree","Dalbir","Eashita","Eashwari","Echo","Edith","Edlyn","Fadila","Fadilah","Fahmida",
			"Faina","Fakeehah","Haarati","Haarika","Haasini","Haasita","Hamsa","Jabi","Jagruti","Jahnavi","Jaimala","Jaimu","Madhu","Madhuri","Maheswari",
			"Mahi","Mahima"
	};
	/// <summary>
	/// The largest pool. It contains repeats (for example "Edward", "John" and "Martin"), entries
	/// with a trailing or leading space ("Erik ", "Scout ", " Abia"), and multi-word entries ("Q C
	/// Klon", "Xiao ping"). The blank lines inside the initializer only group the entries and do
	/// not add elements.
	/// </summary>
	public static string[] artificialPlayerNamesEnglishBoy =
	{
	  "Olvier",
	  "Jeorge",
	  "Harry",
	  "Charlie",
	  "Thomas",
	  "William",
	  "James",
	  "Henry",
	  "Leo",
	  "Fredie",
	  "Ethan",
	  "Isaac",
	  "Edward",
	  "Samuel",
	  "Daniel",
	  "Logan",
	  "Rilay",
	  "Jack",
	  "Arlo",
	  "Mathew",
	  "Michael",
	  "HArley",
	  "Franki",
	  "Gabriel",
	  "Elliot",
	  "Lewis",
	  "Riyon",
	  "Ibrahim",
	  "Jamie",
	  "Andrew",
		"Archer",
		"Blake",
		"Atwood",
		"Astin",
		"Bradely",
		"Cadman",
		"Carvel",
		"Charles",
		"Christian",
		"Clayton",
		"Dale",
		"Dalton",
		"David",
		"Dean",
		"Darrick",
		"Dennis",
		"Dexter",
		"Donald",
		"Drake",
		"Darwin",
		"Dawyne",
		"Daylon",
		"Edgar",
		"Edward",
		"Edwin",
		"Ebbirt",
		"Elmes",
		"Elton",
		"Erik ",
		"Ervin",
		"Falkner",
		"Ferris",
		"Fleming",
		"Fletcher",
		"Foster",
		"Frank",
		"Fredrick",
		"Garner",
		"Garry",
		"George",
		"Giles",
		"Glenn",
		"Grant",
		"Gragory",
		"Heyden",
		"Hafly",
		"Hadwin",
		"Halmey",
		"Hale",
		"Harlod",
		"Haris",
		"Harrison",
		"Hector",
		"Harward",
		"Howard",
		"Hobart",
		"Hunter",
		"ives",
		"Irk",
		"Jason",
		"Jasper",
		"Jeffrey",
		"John",
		"Jessi",
		"Jonathon",
		"Josheph",
		"Joshua",
		"Justin",
		"Kane",
		"Keegan",
		"Keeith",
		"Kelvin",
		"Kendrik",
		"Kell",
		"Kent",
		"Kerry",
		"Kelyon",
		"Kervin",
		"Kevin",
		"Kir",
		"Kirk",
		"Kyle",
		"Lambert",
		"Lany",
		"Lamond",
		"Landry",
		"Lank",
		"Lane",
		"Lars",
		"Lee",
		"Leith",
		"Leslie",
		"Lester",
		"Linkoln",
		"Lovel",
		"Lukas",
		"Luther",
		"Mandus",
		"Melvin",
		"Marcus",
		"Mark",
		"Marlin",
		"Martin",
		"Max",
		"Maxvel",
		"Medwin",
		"Marlin",
		"Mike",
		"Mars",
		"Montague",
		"Morgan",
		"Morris",
		"Martin",
		"Murray",
		"Andy",
		"Roger",
		"Nathon",
		"Nikolis",
		"Norgin",
		"Nigel",
		"Norris",
		"Norman",
		"Olif",
		"Orin",
		"Oscer",
		"Owen",
		"Paul",
		"Perry",
		"Peter",
		"Philip",
		"Quenby",
		"Quimby",
		"Quinlan",
		"Q C Klon",
		"Ramsay",
		"Remond",
		"Reck",
		"Rex",
		"Richard",
		"Ridley",
		"Riley",
		"Robin",
		"Robert",
		"Rodrick",
		"Ronald",
		"Ross",
		"Roy",
		"Russel",

		"Rayan",
		"Carter",
		"Grayson",
		"jackson",
		"Hudson",
		"Calton",
		"Brayson",
		"Ayden",
		"Bently",
		"Talor",
		"Watson",
		"Hariston",
		"Ashton",
		"Kingston",
		"Wello",
		"Preston",
		"Backet",
		"Cald",
		"Bracky",
		"Finley",
		"Fin",
		"Codly",
		"Carson",
		"Coddy",
		"Nash",
		"Jet",
		"Spenser",
		"Harper",
		"Ellis",
		"Tenner",
		"Teddy",
		"Lane",
		"Deston",
		"Trey",
		"Smith",
		"Wade",
		"Walker",
		"Dalton",
		"Tait",
		"Dax",
		"Hais",
		"Anderson",
		"Lawson",
		"Eddison",
		"Kade",
		"Winston",
		"Scott",
		"Scotty",
		"Brooklyn",
		"Keeton",
		"Brennon",
		"Boston",
		"Marley",
		"Zac",
		"Dev",
		"Ford",
		"Nelson",
		"Teo",
		"Wayne",
		"Edon",
		"Coolson",
		"Randy",
		"John",
		"Dayton",
		"Miller",
		"Fisher",
		"Merrick",
		"Gary",
		"Branson",
		"Alferdo",
		"Rodney",
		"Benn",
		"Ramsey",
		"Brent",
		"Sald",
		"Kolt",
		"Kooper",
		"Sammy",
		"Chris",
		"Bishop",
		"Denze",
		"Sully",
		"Peterson",
		"Edmund",
		"Calter",
		"Sunny",
		"Aston",
		"Storm",
		"Alton",
		"Ward",
		"West",
		"Blue",
		"Raven",
		"Scout ",
		"Sheldon",
		"Brad",
		"Beven",
		"Hunter",
		"Bradfor",
		"Blister",
		"Bristol",
		"Cliff",
		"Holt",
		"Barret",
		"Wally",
		"Buck",
		"Eddy",
		"Kim",
		"Brekly",
		"Brexton",
		"Marlow",
		"Stan",
		"Rex",
		"Ceaser",
		"Cedrick",
		"Addy",
		"Daylen",
		"Geoffrey",
		"Stewart",
		"Stuart",
		"Ranl",
		"Burton",
		"Carlon",
		"Halp",
		"Paxon",
		"Riply",
		"Cealer",
		"Franc",
		"Blade",
		"Godwin",
		"Kolton",
		"Welin",
		"Wheeler",
		"Edd",
		"Edwyn",
		"Mills",
		"Clifton",
		"Colty",
		"Darrel",
		"Milardd",
		"Alon",
		"Ashly",
		"Bradly",
		"Christopher",
		"Charles",
		"Craig",
		"Alexander",
		"Arthur",
		"Benjamin",
		"Daniel",
		"Luke",
		"Louis",
		"Paul",
		"Pal",
		"Nicholas",
		"Patrick",
		"Symon",
		"Robert",
		"Richard",
		"Theodore",
		"Viktor",
		"vincent",
		"Waltor",
		"Zachary",
		"Demon",
		"Earl",
		"Edgar",
		"Elmer",
		"Ford",
		"Gregory",
		"Harper",
		"Morton",
		"Kemp",
		"Diego",
		"Fernanda",
		"Alice",
		"Alberto",
		"Ricardo",
		"Marta",
		"Beatriz",
		"Julian",
		"Arthur",
		"Aleksi",
		"Gunnar",
		"Guorun",
		"Helga",
		"Shun",
		"Daiki",
		"Sota",
		"Misaki",
		"Nanami",
		"Maricel",
		"Grace",
		"Pablo",
		"Alvaro",
		"Mario",
		"Andrei",
		"Artyom",
		"Alexey",
		"Dmitry",
		"Yekaterina",
		"Mikhail",
		"Ananya",
		"Devansh",
		"Aaryan",
		"Aaryan",
		"Ishan",
		"Ariel",
		"Ioannis",
		"Dimitrios",
		"Colvin",
		"Fuller",
		"Eaton",
		"Errie",
		"Martin",
		"Marry",
		"Maxi",
		"Joy",
		"Cawthon",
		"Fin",
		"Luis",
		"Ben",
		"Felix",
		"Liam",
		"Mortiz",
		"Dennis",
		"Frank",
		"Hermann",
		"Manfred",
		"Sebastian",
		"Augustin",
		"Fred",
		"Hugo",
		"Sacha",
		"Samuel",
		"Adrin",
		"Leonard",
		"Noam",
		"Tom",
		"Abel",
		"Rafael",
		"joshua",
		"Zachariah",

		"Zen",
		"Zane",
		"Zhao",
		"Zhang",
		"Zolton",

		"Yager",
		"Yale",
		"Yanic",
		"Talin",
		"Yalin",
		"Yaron",
		"Yashi",
		"Yasin",
		"Yates",

		"Xander",
		"Xavier",
		"Xiang",
		"Xiao ping",
		"Xuan",
		"Xun",

		"Wade",
		"Walten",
		"Walsh",
		"Wang",
		"Ward",
		"Warner",
		"Watts",
		"wayland",
		"Wayne",
		"Weather",
		"Web",
		"Webster",
		"Well",
		"Willy",
		"Welsh",
		"Wendt",
		"Wermer",

		"Vadin",
		"Vale",
		"Valter",
		"Van",
		"Vance",
		"Velsin",
		"Vider",
		"Vien",
		"Viktor",
		"Veilmer",
		"Vilfred",

		"Paine",
		"Taine",
		"Tad",
		"Tai",
		"Tale",
		"Taneis",
		"Taryn",
		"Tatsua",
		"Tanim",
		"Tantua",
		"Tenny",

		"Sage",
		"Sailor",
		"Sam",
		"Sanborn",
		"Sancho",
		"Sandy",
		"Savas",
		"Saunderson",

		"Radford",
		"Rafa",
		"Rafal",
		"Rain",
		"Railgh",
		"Ralph",
		"Raman",

		"Packer",
		"Paig",
		"Panit",
		"Parnell",
		"Pascal",
		"Pasha",
		"Patrick",
		"Pearl",
		"Paxton",

		"Machoulay",
		"Madicon",
		"Madox",
		"Man",
		"Manford",
		"Maddi",
		"Manfred",
		"Mannes",
		"Mans",
		"Manson",
		"Marcas",
		"Marcel",
		"Markel",
		"Markham",
		"Martin",
		"Marvil",
		"Marvel",
		"Mather",
		"Mathes ",
		"Mauro",
		"Marry",
		"Mert",
		"Marvin",
		"Meyer",

		"Lacky",
		"Lackely",
		"Lajos",
		"Letham",
		"Latham",
		"Larry",
		"Laurin",
		"Lauril",
		"Laver",
		"Lavan",
		"Lawrence",
		"Lech",
		"Leeman",
		"Lei",

		"Aoron",
		"Asni",
		"Chai",
		"Chaison",
		"Chakon",
		"Khemkhaeng",
		"Kavi",
		"Kavit",
		"Kovik",
		"Makok",
		"Phichit",
		"Paravat",
		"Preed",
		"Darna",
		"Rossamie ",

		"Aadolf ",
		"Aapeli",
		"Aapo",
		"Aaron",
		"Aart",
		"Aatami",
		"Abbe",
		"Abbey",
		"Abbott",
		"Abdiel",
		"Abel",
		"Abelardo",
		"Abelino",
		" Abia",
		"Abijjah",
		"Abimbola",
		"Abioye",
		"Abner",
		"Abram",

		"Baako",
		"Babajide",
		"Babak",
		"Bacchus",
		"Bach",
		"Bacon",
		"Bahadur",
		"Bahman",
		"Bahram",
		"Bai",
		"Bailay",
		"Bain",
		"Baines",
		"Baird",
		"Baker",
		"Balazs",
		"Balder",
		"Bale",
		"Balint",
		"Ballard",


		"Eagle",
		"Eamon",
		"Earl",
		"Easton",
		"Eaton",
		"Eadric",
		"Eachann",
		"Eban",



		"Cade",
		"Caden",
		"Cadoc",
		"Cael",
		"Caesar",
		"Caden",
		"Cadmeal",
		"Caedmon",
		"Cadman",
		"Cain",
		"Caius",
		"Calder",
		"Caldwell",
		"Cale",
		"Callan",

		"Da",
		"Daan",
		"Dado",
		"Dag",
		"Dagwood",
		"Daichi",
		"Dagfinn",
		"Dacey",
		"Dabney",
		"Daiki",
		"Daire",
		"Dale",

		"Hackett",
		"Hades",
		"Hadley",
		"Hagan",
		"Hagen",
		"Hahn",
		"Hai",
		"Hain",
		"Halwell",
		"Hambly",
		"Hamelin",
		"Hamid",
		"Hamilton",

		"Uday",
		"Uffe",
		"Ugo",
		"Udom",
		"Ujarak",
		"Ulf",
		"Uk",


		"Maceo",
		"Mike",
		"Mack",
		"Mads",
		"Major",
		"Mahzun"

	};
	/// <summary>
	/// Like the boys' pool, it has repeats ("Flora", "Emily", "Abigail") and entries that are used
	/// exactly as typed, including "Jenifir " with a trailing space and "Dacia:" with a colon.
	/// </summary>
	public static string[] artificialPlayerNamesEnglishGirl =
	{
		"Catriona",
		"Brynole",
		"Elsie",
		"Elspeth",
		"Esme",
		"Cerys",
		"Eilidh",
		"Flora",

		"Lona",
		"Lris",
		"Isla",
		"Jemima",
		"Jessamy",
		"Jibby",
		"Layla",
		"Lydia",
		"Libby",
		"Lottie",
		"Maisie",
		"Millie",
		"Nicola",
		"Pippa",
		"Tillt",
		"Roshie",

		"Adele",
		"Aghatha",
		"Agnes",
		"Alana",
		"Alix",
		"Alina",
		"Alis",
		"alison",
		"Alama",
		"Amanda",
		"Amber",
		"Amy",
		"Andria",
		"Angela",
		"Annabelle",
		"Anne",
		"Ashley",
		"Ava",
		"Avril",
		"Barbram",
		"Bia",
		"Becky",
		"Bella",
		"Berry",
		"Bertha",
		"Betty",
		"Brenda",
		"Brianne",
		"Britney",
		"Brooke",
		"Camilla",
		"Cara",
		"Carla",
		"Carly",
		"Carol",
		"Caroline",
		"Carry",
		"Cathrine",
		"Cathy",
		"Chris",
		"Charlie",
		"Chelsia",
		"Charish",
		"Christina",
		"Christine",
		"Clarra",
		"Claire",
		"Cynthia",
		"Daisy",
		"Darlin",
		"Dee",
		"Delia",
		"Diana",
		"Dina",
		"Dolly",
		"Donna",
		"Dora",
		"Dorothy",
		"Edna",
		"Edwina",
		"Effie",
		"Elina",
		"Eliza",
		"Elizabeth",
		"Ella",
		"Ellen",
		"ellie",
		"Ellison",
		"elsa",
		"Emily",
		"Emma",
		"Erin",
		"Ethel",
		"Erosa",
		"Eve",
		"Evelyn",
		"Eveitti",
		"Fay",
		"Fanny",
		"faye",
		"Flora",
		"Fren",
		"Gyle",
		"Gainor",
		"Georgia",
		"Germaine",
		"Gloria",
		"Gil",
		"Hazel",
		"Heitti",
		"Hellary",
		"Haley",
		"Helan",
		"Hillary",
		"Helda",
		"Holy",
		"Honny",
		"Isabil",
		"Ivy",
		"Jade",
		"Janet",
		"Jane",
		"Janice",
		"Jasmine",
		"Jay",
		"Jean",
		"Jeane",
		"Jennet",
		"Jenifir ",
		"Jenny",
		"Jesica",
		"Jill",
		"Joan",
		"Jeddy",
		"Josephine",
		"Joy",
		"Joddy",
		"Juliet",
		"Justine",
		"Kaley",
		"Kate",
		"Kathrine",
		"Katie",
		"Katy",
		"Kay",
		"Kayla",
		"Kely",
		"Kendra",
		"Kiara",
		"Kerry",
		"Kim",
		"Kitty",
		"Kayla",
		"Kyli",
		"Ken",
		"Lana",
		"Laura",
		"Len",
		"Laurin",
		"Lesa",
		"Lesslie",
		"Lesely",
		"Liona",
		"Lexy",
		"Lilly",
		"Lily",
		"Linda",
		"Lindsay",
		"Lindy",
		"Liza",
		"Lisa",
		"Lola",
		"Loretta",
		"Lucy",
		"Lynn",
		"Madge",
		"Madone",
		"Maggie",
		"Meddy",
		"Mandy",
		"Marcia",
		"Margrette",
		"Mara",
		"Marice",
		"Marylne",
		"Maura",
		"Maya",
		"Milinia",
		"Melinda",
		"Melisa",
		"Melody",
		"Mercy",
		"Marley",
		"Minnni",
		"Misty",
		"Mona",
		"Monica",
		"Myrtle",
		"Maya",
		"Nadia",
		"Nancy",
		"Nell",
		"Nissa",
		"Nikola",
		"Nita",
		"Nora",
		"Olivia",
		"Pamela",
		"Patricia",
		"Pearl",
		"Patsy",
		"Paula",
		"Philppa",
		"Pheobe",
		"Poppy",
		"Rachel",
		"Raine",
		"Reina",
		"Reinny",
		"Rhoda",
		"Rina",
		"Rita",
		"Ronny",
		"Rose",
		"Rossy",
		"Rubi",
		"Saly",
		"Sandra",
		"Scarlet",
		"Serrina",
		"Sirina",
		"Shelon",
		"Shila",
		"Shirley",
		"Susan",
		"Tamy",
		"Tara",
		"Tasha",
		"Tashia",
		"Tiffany",
		"Teracy",
		"Trina",
		"Trushy",
		"Trisha",
		"Ursla",
		"Venissa",
		"Velin",
		"Victoria",
		"Windey",
		"Wendy",
		"Whitney",
		"Wynne",
		"Zelda",
		"Zoe",
		"Sophia",
		"Emily",
		"Ema",
		"Eva",
		"Mia",
		"Jessica",
		"Grace",
		"Abigail",
		"Hannah",
		"Ellie",
		"Avilynn",
		"Bella",
		"Sara",
		"Layla",
		"Anna",
		"Wilow",
		"Maisy",
		"Zara",
		"Gracie",
		"Mee",
		"Clara",
		"Rebicca",
		"Emmy",
		"Naomi",
		"Arabella",
		"Aaliyah",

		"Abarrane",
		"Abby",
		"Abela",
		"Abha",
		"Abi",
		"Abia",
		"Abigail",
		"Abijah",
		"Abilene",
		"Abra",
		"Ada",
		"Adabelle",
		"Adah",
		"Adda",
		"Addy",
		"Adel",
		"Adele",
		"Adeljda",
		"Adina",

		"Babs",
		"Baby",
		"Bahar",
		"Bambi",
		"Banu",
		"Bai",
		"Bao",
		"Bara",
		"Barabal",
		"Barbie",
		"Barbro",
		"Basak",
		"Basia",
		"Bea",
		"Beatrix",


		"Eaven",
		"Easter",
		"Earleen",
		"Earlene",
		"Eartha",
		"Easter",
		"Eavan",
		"Ece",
		"Echo",
		"Edda",
		"Eden",
		"Edie",
		"Edite",
		"Edith",
		"Edlyn",

		"Cadence",
		"Calelan",
		"Caitlin",
		"Casjsa",
		"Calandra",
		"Calista",
		"Calla",
		"Cam",
		"Cameron",
		"Camile",
		"Camellia",
		"Canan",
		"Cairs",
		"Carissa",
		"Carin",

		"Dabira",
		"Dacia:",
		"Dada",
		"Dahab",
		"Dahlia",
		"Daisy",
		"Daffodil",
		"Dagny",
		"Dale",
		"Dallas",
		"Dalai",
		"Dame",
		"Damiana",
		"Damaris",
		"Dani",
		"Dang",

		"Maaike",
		"Maaria",
		"Maarika",
		"Mabel",
		"Macy",
		"Maddie",
		"Madge",
		"Madhavi",
		"Madhuri",
		"Madison",
		"Maeve",
		"Magda",
		"Mai",
		"Mair",
		"Mairi",
		"Maisie",

		"Ubon",
		"Ula",
		"Ulla"

	};
	#endregion

	#region LevelTargetsSatesRain
	/// <summary>
	/// Forty entries, the same as the 5 by 8 cells of WorldAndLevels. The values are spelled "NO",
	/// "No", "Yes" and "YES", so a case-sensitive comparison with one spelling treats the others as
	/// different; string.Equals with StringComparison.OrdinalIgnoreCase treats them all alike. The
	/// #region lines inside the initializer are editor markers and add no elements.
	/// </summary>
	public static string[] Rain =
	{
		#region Default Sheet
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",
		"Yes",
		"NO",
		"NO",
		"NO",
		"Yes",
		"NO",
		"NO",
		"No",
		"Yes",
		"NO",
		
		"Yes",
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",
		"YES",
		"NO",
		
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",
		
		"YES",
		"NO",
		"NO",
		"YES",
		"NO",
		"YES"
		#endregion
	};
	/// <summary>
	/// Only 32 entries, against Rain's 40, so an index from 32 to 39 that is valid for Rain throws
	/// IndexOutOfRangeException here. The same mixed spellings ("NO", "No", "Yes") appear as in
	/// Rain.
	/// </summary>
	public static string[] Snow =
	{
		#region Levels
		"NO",
		"NO",
		"NO",
		"NO",
		"NO",

		"Yes",
		"NO",
		"NO",
		"NO",
		"NO",

		"No",
		"NO",
		"NO",
		"Yes",
		"NO",

		"NO",
		"NO",
		"NO",
		"NO",
		"NO",

		"NO",
		"NO",
		"NO",
		"NO",
		"NO",

		"NO",
		"NO",
		"NO",
		"NO",
		"NO",

		"NO",
		"NO"
		#endregion
	};
	#endregion

	#region GameLoveLevelData
	/// <summary>
	/// Forty float entries, written as integer literals that convert implicitly. The order does not
	/// rise steadily: for example, index 8 is 200 while index 27 is 45, so no entry can be derived
	/// from its position.
	/// </summary>
	public static float[] missionTimes = { 40, 90, 40, 80, 40, 40, 40, 40,200,130,140,70,160,170,180,190,200,210,220,230,
		240,250,260,270,280,290,300,45,50,330,60,40,33,34,35,36,37,38,39,40 };
	
	/// <summary>
	/// Thirty entries where element i equals 3 × (i + 1); for example, index 0 is 3 and index 29 is
	/// 90. Index 30 or higher is out of range, even though Rain and missionTimes accept it.
	/// </summary>
	public static int[] targetHunts = {3, 6, 9, 12, 15, 18, 21, 24, 27, 30, 33, 36, 39, 
		42, 45, 48, 51, 54, 57, 60, 63, 66, 69, 72, 75, 
		78, 81, 84, 87, 90};

	/// <summary>
	/// Thirty entries: index 0 is 15 and every later index is 20, so this array is also shorter
	/// than the 40-entry tables.
	/// </summary>
	public static int[] enemiesToSpawn = {
		15,20,20,20,20,20,20,20,20,20,20,
		20,20,20,20,20,20,20,20,20,20,20,
		20,20,20,20,20,20,20,20
	};

	/// <summary>
	/// Forty entries with no fixed pattern, ranging from 1 (indices 13 and 16) to 30 (index 15).
	/// The line breaks in the initializer are layout only and do not mark groups of levels.
	/// </summary>
	public static int[] enemiesToKill = {4,10,6,5,5,10,10,3,10,10,15,10,15,
		1,15,30,1,3,
		10,10,3,20,3,15,20,8,20,3,20,15,10,4,3,15,15,15,24,5,5,5};
	
	/// <summary>
	/// A Unity Vector2 whose x and y are both 10. It is a struct held in a static field, so code
	/// that copies it to a local and changes the copy does not affect this field.
	/// </summary>
	public static Vector2 enemySpawnInterval = new Vector2 (10, 10);
	/// <summary>
	/// A Vector2 with x = 3 and y = 5. The two components are floats, so a caller that needs whole
	/// numbers must convert them.
	/// </summary>
	public static Vector2 enemySpawners = new Vector2 (3, 5);
	
	/// <summary>
	/// Five coin amounts in ascending order; each step multiplies the previous one by 2 or 5 (250
	/// to 500 is ×2, 500 to 2500 is ×5, then ×2 twice up to 10000). Index 5 or higher is out of
	/// range.
	/// </summary>
	public static int[] RoomRequiredCoins = {250,500,2500,5000,10000};
	#endregion
	
	#region GameplayData

	// Values
	public static int aimSensitivity = 450;
	/// <summary>
	/// An int, unlike the float durations below it, so it can only be tuned in whole steps.
	/// </summary>
	public static int fireLength = 100;
	/// <summary>
	/// The value every reader gets at the moment it reads it. Changing it at runtime affects every
	/// later read across the game.
	/// </summary>
	public static int bullets = 6;
	/// <summary>
	/// A float, so fractional values such as 3.5 are allowed here, unlike the int settings above.
	/// </summary>
	public static float fireDelayDuration = 4;
	/// <summary>
	/// A float, so healths derived from it keep fractions rather than rounding to whole numbers.
	/// </summary>
	public static float playerMaxHealth = 100;
	/// <summary>
	/// walkSpeed, walkSpeed_fast and runSpeed are 0.5, 0.6 and 3, so runSpeed is six times
	/// walkSpeed and five times walkSpeed_fast.
	/// </summary>
	public static float walkSpeed = 0.5f;
	public static float walkSpeed_fast = 0.6f;
	public static float runSpeed = 3;
	/// <summary>
	/// 0.10 here against 0.05 in powerUpPlayerDamage below, so the power-up value is half of this
	/// one.
	/// </summary>
	public static float playerDamage = 0.10f;
	/// <summary>
	/// An int count, compared with other ints as a whole number.
	/// </summary>
	public static int consecutiveHeadShot = 2;
	/// <summary>
	/// The head-shot increment of 0.1 is half of the pack increment of 0.2 below.
	/// </summary>
	public static float healthIncrementOfHeadShot = 0.1f;
	public static float healthIncrementOfPack = 0.2f;
	/// <summary>
	/// The misspelled "sheild" is part of the field names here and in the next line, so searches
	/// and references must use that spelling.
	/// </summary>
	public static float sheildDistance = 5;
	/// <summary>
	/// 10 here and 10 in slowMotionDeActivateTime below, so the two durations are equal unless one
	/// is changed.
	/// </summary>
	public static float sheildDeActivateTime = 10;
	/// <summary>
	/// Exactly twice aimSensitivity (900 against 450). If only one of the two is tuned, that ratio
	/// no longer holds.
	/// </summary>
	public static int powerUpAimSensitivity = 900;
	public static float slowMotionDeActivateTime = 10;
	/// <summary>
	/// Half of playerDamage (0.05 against 0.10). Like every value in this region it is a plain
	/// public static field, so a change at runtime persists until the process ends.
	/// </summary>
	public static float powerUpPlayerDamage = 0.05f;
	
	#endregion
}
