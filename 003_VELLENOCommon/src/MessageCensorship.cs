/*
 * Screens message text against a fixed list of forbidden words and phrases. The static constructor
 * splits the slash-separated CensorString once into arCensorWord, and CheckCensorship then tests
 * each entry as a substring of the text and reports every distinct hit in one string.
 */
using System;

namespace VELLENO.Common
{
    public class MessageCensorship
    {
        // 禁止的信息表达敏感词和敏感短语
        private static string CensorString = @"
                        洪志/法轮/宏志/真善忍/大法/fa lun/falun/发轮/发伦/发抡/发沦/发囵/发仑/发纶/法纶/法仑/法囵/法沦/法抡/法伦/功友/弟子/师傅/师父/法论/发论/法.轮.功/法 轮 功/自焚/玄`机/现身/黑马/李老师/自已的故事/自由网/自由运动/江独裁/江八点/邓小平/小平/江泽民/李鹏/朱容基/胡锦涛/温家宝
                        /锦涛/十六大/共产党/多党/政治风波/疆独/民猪/民运/古怪歌/推翻/示威/政变/静坐/分裂/台*湾/台湾/吕秀莲/独立/西藏/中华民国/造反/新华内情/达赖/镇压/东突/游行/上访/罢课/罢工/集会/广闻/ 打倒/压迫/反革命/无能/教徒/人权/迫害/正法/预约/日本/反日/抗日/小泉
                        /靖国神社/日货/钓鱼岛/涉日/香港总部/主席/两岸关系/六合彩/色情/嫖娼/三陪/他妈的/龙卷风/淫秽/黄色/非典/包赢/日他/Soccer01.com/中奖/大奖/一等奖/特等奖/TMD/信用卡/彩民/高潮/人民大众/人民/时事参考/人民内情真相/新华举报/人民真实报道/大参考/大纪元/联总之声/传单
                        /舆论/美国之音/人民报讯/E周刊/博讯/人民报/中俄边界新约/国研新闻邮件/简鸿章/新闻封锁/人民大众时事参考/鸡毛信文汇/联总之声传单/九、评/九.评/九评/九-评/猛料/突厥斯坦/印尼伊斯兰祈祷团/东突厥斯坦/伊斯兰运动/拉登/拉丹/回民/CDMA/绿色环保手机/IP17908/语音/拨打/合约
                        /广告/7.310/9.635/兆赫/灵动卡/中国移动/中国联通/中国电信/中国网通/小灵通/移动/联通/电信/杂志/证件/证照/中国银联/中国移动通信/优惠/特价/领取/清仓/账户/账号/密码/特讯/离骚/吨/64/ piao/卡/折/航空/航班/航天/机票/身份证/抽奖/奥运会/圆满/远志明/汪梦飞/点金/开发/奖品
                        /麻将/黑火组合/野人/缅甸/189/12114/开放/赠送/咨询/详询/房地产/折扣/正价/开业/促销/收货/订房/专线/热线/凯旋/自驾/认购/银行/辅导班/开班/合同/汇款/桑拿/小姐/询/www/开房/户型/凤凰/信号/房间/机房/付款/蓝光/大片/现金/按揭/贷款/担保/样板房/房/楼盘/售楼/票价/致电/本田/库房
                        /房源/辅导/培训/出席/名师/摇奖/超市/红旗/地产/号/举行/进行/消费/激情/代开发票/彩票/赌博/卖车/卖枪
                        ";

        private static System.Collections.ArrayList arCensorWord = null;
        static MessageCensorship()
        {
            arCensorWord = new System.Collections.ArrayList();
            // Trimming removes the newlines and indentation around each entry, as well as the
            // spaces in entries written with a leading space.
            string[] arWord = CensorString.Split('/');
            for (int i = 0; i < arWord.Length; i++)
            {
                arCensorWord.Add(arWord[i].Trim());
            }
        }

        /// <summary>
        /// 检查短信文字中是否有敏感词
        /// </summary>
        /// <param name="UnpassedWord">未通过的词，检查通过后是空字符串</param>
        /// <returns>true表示检查通过，false表示检查未通过</returns>
        public static bool CheckCensorship(string Text, ref string UnpassedWord)
        {
            System.Collections.ArrayList ar = new System.Collections.ArrayList();
            UnpassedWord = string.Empty;
            // Matching is a plain case-sensitive substring test, so a word inside a longer word
            // also counts; Text must not be null.
            for (int i = 0; i < arCensorWord.Count; i++)
            {
                string Word = arCensorWord[i].ToString().Trim();

                if (Text.IndexOf(Word) != -1)
                {
                    // Keeps each reported word once even when it matches more than once.
                    if (!ar.Contains(Word))
                    {
                        ar.Add(Word);
                    }
                }
            }
            if (ar.Count == 0)
            {
                return true;
            }
            else
            {
                // Example: hits A and B build ",[A],[B]", and dropping the first character leaves
                // "[A],[B]".
                for (int i = 0; i < ar.Count; i++)
                {
                    UnpassedWord = UnpassedWord + ",[" + ar[i].ToString() + "]";
                }
                if (UnpassedWord.Length > 0)
                {
                    UnpassedWord = UnpassedWord.Substring(1);
                }
                return false;
            }
        }
    }
}
