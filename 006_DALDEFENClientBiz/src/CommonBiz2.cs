/*
 * Builds two in-memory lookup tables. The first maps ethnic group names to two-digit string ids.
 * The second lists countries and regions, each with a numeric string id, a Chinese name, an
 * English name and a short numeric code. Both tables live in public static fields, so every caller
 * shares the same instances, and both fields are null until InitTotal has run. InitTotal calls the
 * two private builders, and each builder replaces its field with a freshly filled DataTable. Rows
 * are added by position, so each Rows.Add argument list must follow the column order set up just
 * before it.
 */
using System.Data;
using Newtonsoft.Json.Linq;

namespace DALDEFEN.ClientBiz
{
    /// <summary>
    /// Has only static members and keeps no per-instance state, so the two tables are shared across
    /// the whole process rather than owned by any object.
    /// </summary>
    public class CommonBiz2
    {
        /// <summary>
        /// 民族
        /// </summary>
        public static DataTable dtEthnic;
        /// <summary>
        /// 国籍
        /// </summary>
        public static DataTable dtNation;

        /// <summary>
        /// Must run before either field is read, because reading dtEthnic or dtNation earlier
        /// yields null. Each call builds new tables and reassigns both fields. A caller that kept a
        /// reference to an earlier table still holds the old object, and any rows a caller added to
        /// the shared tables are lost when this runs again.
        /// </summary>
        public static void InitTotal()
        {
            // The two builders write separate fields and do not depend on each other, so their
            // order does not matter. If InitEthnic throws, InitNation is not reached and dtNation
            // keeps whatever value it had before.
            InitEthnic();
            InitNation();
        }
        
        /// <summary>
        /// 初始化民族表
        /// </summary>
        private static void InitEthnic()
        {
            // A new instance is assigned instead of clearing the old one, so repeated InitTotal
            // calls never pile duplicate rows onto an existing table.
            dtEthnic = new DataTable();
            // Name comes first and id second, and every Rows.Add call below passes its values in
            // that same order. Both columns are strings, so id keeps its leading zero ("01" rather
            // than 1). Because every id has exactly two digits, lexical order and numeric order
            // agree.
            dtEthnic.Columns.Add("name", typeof(string));
            dtEthnic.Columns.Add("id", typeof(string));

            // The first row, id "00", is a catch-all "other" entry rather than a specific group,
            // and its name is wrapped in marker characters unlike every other name. The trailing
            // numbers on these lines are row indexes, and here they equal the numeric id, so
            // dtEthnic.Rows[n] carries id n written with two digits.
            dtEthnic.Rows.Add("-=其他=-", "00"); //0
            // Names are stored exactly as written and nothing here normalizes them, so a lookup by
            // name must supply identical Chinese text to find a match.
            dtEthnic.Rows.Add("汉族", "01"); //1
            dtEthnic.Rows.Add("蒙古族", "02"); //2
            dtEthnic.Rows.Add("回族", "03"); //3
            dtEthnic.Rows.Add("藏族", "04"); //4
            dtEthnic.Rows.Add("维吾尔族", "05"); //5
            dtEthnic.Rows.Add("苗族", "06"); //6
            dtEthnic.Rows.Add("彝族", "07"); //7
            dtEthnic.Rows.Add("壮族", "08"); //8
            dtEthnic.Rows.Add("布依族", "09"); //9
            dtEthnic.Rows.Add("朝鲜族", "10"); //10
            dtEthnic.Rows.Add("满族", "11"); //11
            dtEthnic.Rows.Add("侗族", "12"); //12
            dtEthnic.Rows.Add("瑶族", "13"); //13
            dtEthnic.Rows.Add("白族", "14"); //14
            dtEthnic.Rows.Add("土家族", "15"); //15
            dtEthnic.Rows.Add("哈尼族", "16"); //16
            dtEthnic.Rows.Add("哈萨克族", "17"); //17
            dtEthnic.Rows.Add("傣族", "18"); //18
            dtEthnic.Rows.Add("黎族", "19"); //19
            dtEthnic.Rows.Add("傈傈族", "20"); //20
            dtEthnic.Rows.Add("佤族", "21"); //21
            dtEthnic.Rows.Add("畲族", "22"); //22
            dtEthnic.Rows.Add("高山族", "23"); //23
            dtEthnic.Rows.Add("拉祜族", "24"); //24
            dtEthnic.Rows.Add("水族", "25"); //25
            dtEthnic.Rows.Add("东乡族", "26"); //26
            dtEthnic.Rows.Add("纳西族", "27"); //27
            dtEthnic.Rows.Add("景颇族", "28"); //28
            dtEthnic.Rows.Add("柯尔克孜", "29"); //29
            dtEthnic.Rows.Add("土族", "30"); //30
            dtEthnic.Rows.Add("达斡尔族", "31"); //31
            dtEthnic.Rows.Add("仫佬族", "32"); //32
            dtEthnic.Rows.Add("羌族", "33"); //33
            dtEthnic.Rows.Add("布朗族", "34"); //34
            dtEthnic.Rows.Add("撒拉族", "35"); //35
            dtEthnic.Rows.Add("毛难族", "36"); //36
            dtEthnic.Rows.Add("仡佬族", "37"); //37
            dtEthnic.Rows.Add("锡伯族", "38"); //38
            dtEthnic.Rows.Add("阿昌族", "39"); //39
            dtEthnic.Rows.Add("普米族", "40"); //40
            dtEthnic.Rows.Add("塔吉克族", "41"); //41
            dtEthnic.Rows.Add("怒族", "42"); //42
            dtEthnic.Rows.Add("乌孜别克", "43"); //43
            dtEthnic.Rows.Add("俄罗斯族", "44"); //44
            dtEthnic.Rows.Add("鄂温克族", "45"); //45
            dtEthnic.Rows.Add("崩龙族", "46"); //46
            dtEthnic.Rows.Add("保安族", "47"); //47
            dtEthnic.Rows.Add("裕固族", "48"); //48
            dtEthnic.Rows.Add("京族", "49"); //49
            dtEthnic.Rows.Add("塔塔尔族", "50"); //50
            dtEthnic.Rows.Add("独龙族", "51"); //51
            dtEthnic.Rows.Add("鄂伦春族", "52"); //52
            dtEthnic.Rows.Add("赫哲族", "53"); //53
            dtEthnic.Rows.Add("门巴族", "54"); //54
            dtEthnic.Rows.Add("珞巴族", "55"); //55
            // Last row: id "56" at index 56, giving 57 rows in total. A row appended after it
            // would take index 57, so it needs id "57" to keep index and id equal.
            dtEthnic.Rows.Add("基诺族", "56"); //56
        }

        private static void InitNation()
        {
            // Same rebuild-from-scratch pattern as the ethnic table: a fresh instance is assigned,
            // so repeated initialization never stacks duplicate rows.
            dtNation = new DataTable();
            // Here id comes first, whereas in dtEthnic name comes before id, so code that reads
            // columns by position must handle each table separately. All four columns are strings
            // and these ids are not zero-padded, so sorting by id is lexical and places "10"
            // before "2".
            dtNation.Columns.Add("id", typeof(string));
            dtNation.Columns.Add("name", typeof(string));
            dtNation.Columns.Add("name_en", typeof(string));
            // The code column holds digit strings of one to four characters, such as "7", "86",
            // "1264" and "6723". Comparing or ordering them numerically requires parsing them
            // first, because as strings "1264" sorts before "7".
            dtNation.Columns.Add("code", typeof(string));

            // Each call supplies id, Chinese name, English name and code, in column order. Ids run
            // from "1" to "231" with no gaps, and the trailing comment gives the zero-based row
            // index, which always equals id minus one; Afghanistan, for example, has id "1" at
            // index 0.
            dtNation.Rows.Add("1", "阿富汗", "Afghanistan", "93");//0
            dtNation.Rows.Add("2", "阿尔及利亚", "Algeria", "213");//1
            dtNation.Rows.Add("3", "安道尔", "Andorra", "376");//2
            dtNation.Rows.Add("4", "安圭拉", "Anguilla", "1264");//3
            dtNation.Rows.Add("5", "安提瓜和巴布达", "Antigua and Barbuda", "1268");//4
            dtNation.Rows.Add("6", "亚美尼亚", "Armenia", "374");//5
            dtNation.Rows.Add("7", "澳大利亚", "Australia", "61");//6
            dtNation.Rows.Add("8", "阿塞拜疆", "Azerbaijan", "994");//7
            dtNation.Rows.Add("9", "孟加拉国", "Bangladesh", "880");//8
            dtNation.Rows.Add("10", "白俄罗斯", "Belarus", "375");//9
            dtNation.Rows.Add("11", "伯利兹", "Belize", "501");//10
            dtNation.Rows.Add("12", "百慕大", "Bermuda", "1441");//11
            dtNation.Rows.Add("13", "玻利维亚", "Bolivia", "591");//12
            dtNation.Rows.Add("14", "博茨瓦纳", "Botswana", "267");//13
            dtNation.Rows.Add("15", "巴西", "Brazil", "55");//14
            dtNation.Rows.Add("16", "英属维尔京群岛", "British Virgin Islands", "1284");//15
            dtNation.Rows.Add("17", "保加利亚", "Bulgaria", "359");//16
            dtNation.Rows.Add("18", "缅甸", "Burma", "95");//17
            dtNation.Rows.Add("19", "柬埔寨", "Cambodia", "855");//18
            // Code "1" appears here for Canada and again for Northern Mariana Islands (id "193")
            // and United States (id "226"). A filter on code = "1" therefore returns three rows,
            // and code alone cannot pick out one country.
            dtNation.Rows.Add("20", "加拿大", "Canada", "1");//19
            dtNation.Rows.Add("21", "开曼群岛", "Cayman Islands", "1345");//20
            dtNation.Rows.Add("22", "乍得", "Chad", "235");//21
            // China is id "23" at row index 22, with code "86". Code that needs this row can find
            // it by id or by either name column, but Rows[22] only works while the row order stays
            // as written.
            dtNation.Rows.Add("23", "中国", "China", "86");//22
            // Code "61" is also used by Australia (id "7") and Christmas Island (id "139"), so a
            // lookup on "61" matches all three rows.
            dtNation.Rows.Add("24", "科科斯（基林）群岛", "Cocos (Keeling) Islands", "61");//23
            dtNation.Rows.Add("25", "科摩罗", "Comoros", "269");//24
            dtNation.Rows.Add("26", "刚果（布）", "Congo, Republic of the", "242");//25
            dtNation.Rows.Add("27", "哥斯达黎加", "Costa Rica", "506");//26
            dtNation.Rows.Add("28", "克罗地亚", "Croatia", "385");//27
            dtNation.Rows.Add("29", "塞浦路斯", "Cyprus", "357");//28
            dtNation.Rows.Add("30", "丹麦", "Denmark", "45");//29
            dtNation.Rows.Add("31", "多米尼克", "Dominica", "1767");//30
            dtNation.Rows.Add("32", "厄瓜多尔", "Ecuador", "593");//31
            dtNation.Rows.Add("33", "萨尔瓦多", "El Salvador", "503");//32
            dtNation.Rows.Add("34", "厄立特里亚", "Eritrea", "291");//33
            dtNation.Rows.Add("35", "埃塞俄比亚", "Ethiopia", "251");//34
            dtNation.Rows.Add("36", "福克兰群岛（马尔维纳斯）", "Falkland Islands (Islas Malvinas)", "500");//35
            dtNation.Rows.Add("37", "斐济", "Fiji", "679");//36
            dtNation.Rows.Add("38", "法国", "France", "33");//37
            dtNation.Rows.Add("39", "法属波利尼西亚", "French Polynesia", "689");//38
            dtNation.Rows.Add("40", "加蓬", "Gabon", "241");//39
            dtNation.Rows.Add("41", "德国", "Germany", "49");//40
            dtNation.Rows.Add("42", "直布罗陀", "Gibraltar", "350");//41
            dtNation.Rows.Add("43", "格陵兰", "Greenland", "299");//42
            dtNation.Rows.Add("44", "瓜德罗普", "Guadeloupe", "590");//43
            dtNation.Rows.Add("45", "危地马拉", "Guatemala", "502");//44
            dtNation.Rows.Add("46", "几内亚", "Guinea", "224");//45
            dtNation.Rows.Add("47", "圭亚那", "Guyana", "592");//46
            dtNation.Rows.Add("48", "洪都拉斯", "Honduras", "504");//47
            dtNation.Rows.Add("49", "匈牙利", "Hungary", "36");//48
            dtNation.Rows.Add("50", "印度", "India", "91");//49
            dtNation.Rows.Add("51", "伊朗", "Iran", "98");//50
            dtNation.Rows.Add("52", "爱尔兰", "Ireland", "353");//51
            dtNation.Rows.Add("53", "意大利", "Italy", "39");//52
            dtNation.Rows.Add("54", "日本", "Japan", "81");//53
            dtNation.Rows.Add("55", "约旦", "Jordan", "962");//54
            dtNation.Rows.Add("56", "肯尼亚", "Kenya", "254");//55
            dtNation.Rows.Add("57", "朝鲜", "Korea, North", "850");//56
            dtNation.Rows.Add("58", "科威特", "Kuwait", "965");//57
            dtNation.Rows.Add("59", "老挝", "Laos", "856");//58
            dtNation.Rows.Add("60", "黎巴嫩", "Lebanon", "961");//59
            dtNation.Rows.Add("61", "利比里亚", "Liberia", "231");//60
            dtNation.Rows.Add("62", "列支敦士登", "Liechtenstein", "423");//61
            dtNation.Rows.Add("63", "卢森堡", "Luxembourg", "352");//62
            dtNation.Rows.Add("64", "前南马其顿", "Macedonia, The Former Yugoslav Republic of", "389");//63
            dtNation.Rows.Add("65", "马拉维", "Malawi", "265");//64
            dtNation.Rows.Add("66", "马尔代夫", "Maldives", "960");//65
            dtNation.Rows.Add("67", "马耳他", "Malta", "356");//66
            dtNation.Rows.Add("68", "马绍尔群岛", "Marshall Islands", "692");//67
            dtNation.Rows.Add("69", "毛里塔尼亚", "Mauritania", "222");//68
            // Shares code "269" with Comoros (id "25"), another case where one code maps to more
            // than one row.
            dtNation.Rows.Add("70", "马约特", "Mayotte", "269");//69
            dtNation.Rows.Add("71", "密克罗尼西亚", "Micronesia, Federated States of", "691");//70
            dtNation.Rows.Add("72", "摩纳哥", "Monaco", "377");//71
            dtNation.Rows.Add("73", "蒙特塞拉特", "Montserrat", "1664");//72
            dtNation.Rows.Add("74", "莫桑比克", "Mozambique", "258");//73
            dtNation.Rows.Add("75", "瑙鲁", "Nauru", "674");//74
            dtNation.Rows.Add("76", "荷兰", "Netherlands", "31");//75
            dtNation.Rows.Add("77", "新喀里多尼亚", "New Caledonia", "687");//76
            dtNation.Rows.Add("78", "尼加拉瓜", "Nicaragua", "505");//77
            dtNation.Rows.Add("79", "尼日利亚", "Nigeria", "234");//78
            // One of the four-character codes; as strings, codes of different lengths do not line
            // up by numeric size.
            dtNation.Rows.Add("80", "诺福克岛", "Norfolk Island", "6723");//79
            dtNation.Rows.Add("81", "挪威", "Norway", "47");//80
            dtNation.Rows.Add("82", "巴基斯坦", "Pakistan", "92");//81
            dtNation.Rows.Add("83", "巴拿马", "Panama", "507");//82
            dtNation.Rows.Add("84", "巴拉圭", "Paraguay", "595");//83
            dtNation.Rows.Add("85", "菲律宾", "Philippines", "63");//84
            dtNation.Rows.Add("86", "波兰", "Poland", "48");//85
            dtNation.Rows.Add("87", "卡塔尔", "Qatar", "974");//86
            dtNation.Rows.Add("88", "罗马尼亚", "Romania", "40");//87
            dtNation.Rows.Add("89", "卢旺达", "Rwanda", "250");//88
            dtNation.Rows.Add("90", "圣基茨和尼维斯", "Saint Kitts and Nevis", "1869");//89
            dtNation.Rows.Add("91", "圣皮埃尔和密克隆", "Saint Pierre and Miquelon", "508");//90
            dtNation.Rows.Add("92", "萨摩亚", "Samoa", "685");//91
            dtNation.Rows.Add("93", "圣多美和普林西比", "Sao Tome and Principe", "239");//92
            dtNation.Rows.Add("94", "塞内加尔", "Senegal", "221");//93
            dtNation.Rows.Add("95", "塞舌尔", "Seychelles", "248");//94
            dtNation.Rows.Add("96", "新加坡", "Singapore", "65");//95
            dtNation.Rows.Add("97", "斯洛文尼亚", "Slovenia", "386");//96
            dtNation.Rows.Add("98", "索马里", "Somalia", "252");//97
            dtNation.Rows.Add("99", "斯里兰卡", "Sri Lanka", "94");//98
            dtNation.Rows.Add("100", "苏里南", "Suriname", "597");//99
            dtNation.Rows.Add("101", "斯威士兰", "Swaziland", "268");//100
            dtNation.Rows.Add("102", "瑞士", "Switzerland", "41");//101
            dtNation.Rows.Add("103", "台湾", "Taiwan", "886");//102
            dtNation.Rows.Add("104", "坦桑尼亚", "Tanzania", "255");//103
            dtNation.Rows.Add("105", "巴哈马", "The Bahamas", "1242");//104
            dtNation.Rows.Add("106", "多哥", "Togo", "228");//105
            dtNation.Rows.Add("107", "汤加", "Tonga", "676");//106
            dtNation.Rows.Add("108", "突尼斯", "Tunisia", "216");//107
            dtNation.Rows.Add("109", "土库曼斯坦", "Turkmenistan", "993");//108
            dtNation.Rows.Add("110", "图瓦卢", "Tuvalu", "688");//109
            dtNation.Rows.Add("111", "乌克兰", "Ukraine", "380");//110
            dtNation.Rows.Add("112", "英国", "United Kingdom", "44");//111
            dtNation.Rows.Add("113", "乌拉圭", "Uruguay", "598");//112
            dtNation.Rows.Add("114", "瓦努阿图", "Vanuatu", "678");//113
            dtNation.Rows.Add("115", "越南", "Vietnam", "84");//114
            dtNation.Rows.Add("116", "瓦利斯和富图纳", "Wallis and Futuna", "681");//115
            dtNation.Rows.Add("117", "也门", "Yemen", "967");//116
            dtNation.Rows.Add("118", "赞比亚", "Zambia", "260");//117
            // The rows up to Zambia (id "118") follow English alphabetical order, and a second
            // alphabetical run starts here with Albania at id "119". The table as a whole is
            // therefore not sorted by either name column, so callers that need sorted output must
            // sort it themselves.
            dtNation.Rows.Add("119", "阿尔巴尼亚", "Albania", "355");//118
            dtNation.Rows.Add("120", "美属萨摩亚", "American Samoa", "684");//119
            dtNation.Rows.Add("121", "安哥拉", "Angola", "244");//120
            dtNation.Rows.Add("122", "南极洲", "Antarctica", "672");//121
            dtNation.Rows.Add("123", "阿根廷", "Argentina", "54");//122
            dtNation.Rows.Add("124", "阿鲁巴", "Aruba", "297");//123
            dtNation.Rows.Add("125", "奥地利", "Austria", "43");//124
            dtNation.Rows.Add("126", "巴林", "Bahrain", "973");//125
            dtNation.Rows.Add("127", "巴巴多斯", "Barbados", "1246");//126
            dtNation.Rows.Add("128", "比利时", "Belgium", "32");//127
            dtNation.Rows.Add("129", "贝宁", "Benin", "229");//128
            dtNation.Rows.Add("130", "不丹", "Bhutan", "975");//129
            dtNation.Rows.Add("131", "波黑", "Bosnia and Herzegovina", "387");//130
            dtNation.Rows.Add("132", "文莱", "Brunei Darussalam", "673");//131
            dtNation.Rows.Add("133", "布基纳法索", "Burkina Faso", "226");//132
            dtNation.Rows.Add("134", "布隆迪", "Burundi", "257");//133
            dtNation.Rows.Add("135", "喀麦隆", "Cameroon", "237");//134
            dtNation.Rows.Add("136", "佛得角", "Cape Verde", "238");//135
            dtNation.Rows.Add("137", "中非", "Central African Republic", "236");//136
            dtNation.Rows.Add("138", "智利", "Chile", "56");//137
            dtNation.Rows.Add("139", "圣诞岛", "Christmas Island", "61");//138
            dtNation.Rows.Add("140", "哥伦比亚", "Colombia", "57");//139
            dtNation.Rows.Add("141", "刚果（金）", "Congo, Democratic Republic of the", "243");//140
            dtNation.Rows.Add("142", "库克群岛", "Cook Islands", "682");//141
            dtNation.Rows.Add("143", "科特迪瓦", "Cote d'Ivoire", "225");//142
            dtNation.Rows.Add("144", "古巴", "Cuba", "53");//143
            dtNation.Rows.Add("145", "捷克", "Czech Republic", "420");//144
            dtNation.Rows.Add("146", "吉布提", "Djibouti", "253");//145
            // Code "1809" also appears on Puerto Rico (id "199"), so filtering on this code
            // returns two rows.
            dtNation.Rows.Add("147", "多米尼加", "Dominican Republic", "1809");//146
            dtNation.Rows.Add("148", "埃及", "Egypt", "20");//147
            dtNation.Rows.Add("149", "赤道几内亚", "Equatorial Guinea", "240");//148
            dtNation.Rows.Add("150", "爱沙尼亚", "Estonia", "372");//149
            dtNation.Rows.Add("151", "法罗群岛", "Faroe Islands", "298");//150
            dtNation.Rows.Add("152", "芬兰", "Finland", "358");//151
            dtNation.Rows.Add("153", "法属圭亚那", "French Guiana", "594");//152
            dtNation.Rows.Add("154", "格鲁吉亚", "Georgia", "995");//153
            dtNation.Rows.Add("155", "加纳", "Ghana", "233");//154
            dtNation.Rows.Add("156", "希腊", "Greece", "30");//155
            dtNation.Rows.Add("157", "格林纳达", "Grenada", "1473");//156
            dtNation.Rows.Add("158", "关岛", "Guam", "1671");//157
            dtNation.Rows.Add("159", "根西岛", "Guernsey", "1481");//158
            dtNation.Rows.Add("160", "几内亚比绍", "Guinea-Bissau", "245");//159
            dtNation.Rows.Add("161", "海地", "Haiti", "509");//160
            dtNation.Rows.Add("162", "梵蒂冈", "Holy See (Vatican City)", "379");//161
            dtNation.Rows.Add("163", "香港", "Hong Kong (SAR)", "852");//162
            dtNation.Rows.Add("164", "冰岛", "Iceland", "354");//163
            dtNation.Rows.Add("165", "印度尼西亚", "Indonesia", "62");//164
            dtNation.Rows.Add("166", "伊拉克", "Iraq", "964");//165
            dtNation.Rows.Add("167", "以色列", "Israel", "972");//166
            dtNation.Rows.Add("168", "牙买加", "Jamaica", "1876");//167
            dtNation.Rows.Add("169", "哈萨克斯坦", "Kazakhstan", "73");//168
            dtNation.Rows.Add("170", "基里巴斯", "Kiribati", "686");//169
            dtNation.Rows.Add("171", "韩国", "Korea, South", "82");//170
            dtNation.Rows.Add("172", "吉尔吉斯斯坦", "Kyrgyzstan", "996");//171
            dtNation.Rows.Add("173", "拉脱维亚", "Latvia", "371");//172
            dtNation.Rows.Add("174", "莱索托", "Lesotho", "266");//173
            dtNation.Rows.Add("175", "利比亚", "Libya", "218");//174
            dtNation.Rows.Add("176", "立陶宛", "Lithuania", "370");//175
            dtNation.Rows.Add("177", "澳门", "Macao", "853");//176
            dtNation.Rows.Add("178", "马达加斯加", "Madagascar", "261");//177
            dtNation.Rows.Add("179", "马来西亚", "Malaysia", "60");//178
            dtNation.Rows.Add("180", "马里", "Mali", "223");//179
            dtNation.Rows.Add("181", "马提尼克", "Martinique", "596");//180
            dtNation.Rows.Add("182", "毛里求斯", "Mauritius", "230");//181
            dtNation.Rows.Add("183", "墨西哥", "Mexico", "52");//182
            dtNation.Rows.Add("184", "摩尔多瓦", "Moldova", "373");//183
            dtNation.Rows.Add("185", "蒙古", "Mongolia", "976");//184
            dtNation.Rows.Add("186", "摩洛哥", "Morocco", "212");//185
            dtNation.Rows.Add("187", "纳米尼亚", "Namibia", "264");//186
            dtNation.Rows.Add("188", "尼泊尔", "Nepal", "977");//187
            dtNation.Rows.Add("189", "荷属安的列斯", "Netherlands Antilles", "599");//188
            dtNation.Rows.Add("190", "新西兰", "New Zealand", "64");//189
            dtNation.Rows.Add("191", "尼日尔", "Niger", "227");//190
            dtNation.Rows.Add("192", "纽埃", "Niue", "683");//191
            dtNation.Rows.Add("193", "北马里亚纳", "Northern Mariana Islands", "1");//192
            dtNation.Rows.Add("194", "阿曼", "Oman", "968");//193
            dtNation.Rows.Add("195", "帕劳", "Palau", "680");//194
            dtNation.Rows.Add("196", "巴布亚新几内亚", "Papua New Guinea", "675");//195
            dtNation.Rows.Add("197", "秘鲁", "Peru", "51");//196
            dtNation.Rows.Add("198", "葡萄牙", "Portugal", "351");//197
            dtNation.Rows.Add("199", "波多黎各", "Puerto Rico", "1809");//198
            dtNation.Rows.Add("200", "留尼汪", "Reunion", "262");//199
            dtNation.Rows.Add("201", "俄罗斯", "Russia", "7");//200
            dtNation.Rows.Add("202", "圣赫勒拿", "Saint Helena", "290");//201
            dtNation.Rows.Add("203", "圣卢西亚", "Saint Lucia", "1758");//202
            dtNation.Rows.Add("204", "圣文森特和格林纳丁斯", "Saint Vincent and the Grenadines", "1784");//203
            dtNation.Rows.Add("205", "圣马力诺", "San Marino", "378");//204
            dtNation.Rows.Add("206", "沙特阿拉伯", "Saudi Arabia", "966");//205
            dtNation.Rows.Add("207", "塞尔维亚和黑山", "Serbia and Montenegro", "381");//206
            dtNation.Rows.Add("208", "塞拉利", "Sierra Leone", "232");//207
            dtNation.Rows.Add("209", "斯洛伐克", "Slovakia", "421");//208
            dtNation.Rows.Add("210", "所罗门群岛", "Solomon Islands", "677");//209
            dtNation.Rows.Add("211", "南非", "South Africa", "27");//210
            dtNation.Rows.Add("212", "西班牙", "Spain", "34");//211
            dtNation.Rows.Add("213", "苏丹", "Sudan", "249");//212
            // Shares code "47" with Norway (id "81"), so a code lookup on "47" returns both rows.
            dtNation.Rows.Add("214", "斯瓦尔巴岛和扬马延岛", "Svalbard", "47");//213
            dtNation.Rows.Add("215", "瑞典", "Sweden", "46");//214
            dtNation.Rows.Add("216", "叙利亚", "Syria", "963");//215
            dtNation.Rows.Add("217", "塔吉克斯坦", "Tajikistan", "992");//216
            dtNation.Rows.Add("218", "泰国", "Thailand", "66");//217
            dtNation.Rows.Add("219", "冈比亚", "The Gambia", "220");//218
            dtNation.Rows.Add("220", "托克劳", "Tokelau", "690");//219
            dtNation.Rows.Add("221", "特立尼达和多巴哥", "Trinidad and Tobago", "1868");//220
            dtNation.Rows.Add("222", "土耳其", "Turkey", "90");//221
            dtNation.Rows.Add("223", "特克斯和凯科斯群岛", "Turks and Caicos Islands", "1649");//222
            dtNation.Rows.Add("224", "乌干达", "Uganda", "256");//223
            dtNation.Rows.Add("225", "阿拉伯联合酋长国", "United Arab Emirates", "971");//224
            // Third row with code "1", after Canada and Northern Mariana Islands; its id "226" is
            // unique, so id is the column that identifies it reliably.
            dtNation.Rows.Add("226", "美国", "United States", "1");//225
            dtNation.Rows.Add("227", "乌兹别克斯坦", "Uzbekistan", "998");//226
            dtNation.Rows.Add("228", "委内瑞拉", "Venezuela", "58");//227
            dtNation.Rows.Add("229", "美属维尔京群岛", "Virgin Islands", "1340");//228
            dtNation.Rows.Add("230", "南斯拉夫", "Yugoslavia", "338");//229
            // Final row: id "231" at index 230, giving 231 rows in total. A row appended after it
            // would need id "232" to keep id equal to index plus one.
            dtNation.Rows.Add("231", "津巴布韦", "Zimbabwe", "263");//230
        }
    }
}
