/*
 * Keeps per-stage best times and coin scores in a Shift_JIS text file guarded by a simple
 * checksum. The file holds 40 integer lines (20 best times, then 20 coin scores), a checksum line
 * and a warning line. LoadingHiscore reads the file and sets Game1.mainstep by outcome, rewriting
 * defaults when the file is missing, unreadable or does not match. NewLecordCheck updates one
 * stage's record and rewrites the whole file through NewLecordSave.
 */
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
namespace Solronor
{
    class SaveData
    {
        /// <summary>
        /// Indexed by stage 1 to 20; slot 0 is never read from or written to the file.
        /// </summary>
        public int[] hiscore = new int[21];
        public int[] coinScore = new int[21];

        public void SaveDataini()
        {
            // Defaults are 9999 for each time and 0 for each coin score, so the checksum is
            // HashMaker(199980) = 99990 * 3 + 43 = 300013.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            StreamWriter writer = new StreamWriter("save_data.csv", false, enc);
            int hash = 0;

            for(int i = 1 ; i<=40 ; i++)
            {
                if(i<=20)
                {
                    writer.WriteLine(9999);
                    hash += 9999;
                }
                else if(i<=40)
                {
                    writer.WriteLine(0);
                }
            }
            writer.WriteLine(HashMaker(hash));
            writer.WriteLine("セーブデータをいじると読み取れなくなる可能性があります！");
            writer.Close();
        }
        public void LoadingHiscore()
        {
            string fname = "save_data.csv";
            try
            {
                int i = 1;
                int save_data = 1;
                StreamReader reader = new StreamReader(fname, System.Text.Encoding.GetEncoding("SHIFT_JIS"));
                bool hashFlag = true;
                int hash = 0 ;

                // Lines that are not integers, such as the trailing warning text, are skipped
                // without advancing i, so i counts only parsed numbers.
                while (!reader.EndOfStream)
                {
                    string linedata = reader.ReadLine();
                    if (int.TryParse(linedata, out save_data))
                    {
                        if(i <= 20)
                        {
                            hiscore[i] = save_data;
                        }
                        else if(i <= 40)
                        {
                            coinScore[i-20] = save_data;
                        }
                        
                        // The 41st number must equal HashMaker of the first 40. Adding it to hash
                        // afterwards does not affect the check, and numbers past the 41st are
                        // ignored.
                        if(i == 41)
                        {
                            if(save_data != HashMaker(hash))
                            {
                                hashFlag = false;
                            }
                        }
                        hash += save_data;
                        i += 1;
                    }
                }
                reader.Close();
                if(hashFlag && i > 41)
                {
                    Game1.mainstep = stepNomber.TITLE_BL;
                }
                else
                {
                    // A hash mismatch, or a file cut short before its hash, rewrites the defaults
                    // and reloads, discarding all saved records; 102 overrides the reload's 20.
                    SaveDataini();
                    LoadingHiscore();
                    Game1.mainstep = stepNomber.GAME_SAVE_BREAK;
                }
            }
            catch
            {
                // Any exception while reading, such as a missing file, writes the defaults,
                // reloads them and reports a newly created save.
                SaveDataini();
                LoadingHiscore();
                Game1.mainstep = stepNomber.GAME_SAVE_CLEATE;
            }
        }
        public void NewLecordSave()
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            StreamWriter writer = new StreamWriter("save_data.csv", false, enc);
            int hash = 0;

            for(int i = 1 ; i <=40 ; i++)
            {
                if(i <= 20)
                {
                    writer.WriteLine(hiscore[i]);
                    hash += hiscore[i];
                }
                else if(i <= 40)
                {
                    writer.WriteLine(coinScore[i - 20]);
                    hash += coinScore[i - 20];
                }
            }
            writer.WriteLine(HashMaker(hash));
            writer.WriteLine("セーブデータをいじると読み取れなくなる可能性があります！");
            writer.Close();
        }
        public void NewLecordCheck(Clear CLEAR,timer TIMER,int nowStage)
        {
            if(Game1.gameMode == 0)
            {
                // Time is whole seconds times 10 plus timeSyousu, so 12 and 3 give 123. Lower is
                // better, so any smaller value beats the 9999 default.
                int time = TIMER.timeSec*10 + TIMER.timeSyousu;
                if(hiscore[nowStage] > time)
                {
                    hiscore[nowStage] = time;
                    NewLecordSave();
                    CLEAR.hiscoreFlag = true;
                }
            }
            if(Game1.gameMode == 1)
            {
                // Coin mode keeps the higher score; an equal score is not a new record.
                if(CLEAR.coinMordScore > coinScore[nowStage])
                {
                    coinScore[nowStage] = CLEAR.coinMordScore;
                    NewLecordSave();
                    CLEAR.hiscoreFlag = true;
                }
            }
            
        }
        private int HashMaker(int a)
        {
           // Integer division drops the sum's lowest bit, so sums 199980 and 199981 both give
           // 300013.
           return (a / 2) * 3 + 43;
        }
    }
}
