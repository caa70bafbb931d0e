/*
 * Holds the tile grid that the rest of the game reads, and brings it to life. mapSetting picks a
 * stage's run-length text and start positions, and mapLoadSet expands that text inside a border of
 * boxes. During play, rakkaBox runs each frame: it applies an axe hit, lifts bamboo with empty
 * space below out of the grid into pixel-positioned slots, drops them, and writes them back when
 * they land. It also turns pressed springs back after jumpDaiSet marks them. Draw and mapDraw
 * render the grid from the textures that load fills, so load must run before any drawing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Solronor
{
    /// <summary>
    /// The map of the stage being played or edited, the 20 stages and the editor's empty room, and
    /// the pieces that move in the map: pressed springs, falling bamboo and the axe.
    /// </summary>
    class Stage
    {
        //マップ配列 [行, 列]。値は mapNomber のタイル番号
        public static int[,] MAP_DATA = new int[Define.CHIP_Y, Define.CHIP_X];

        /// <summary>
        /// The inside of the map (x 1 to 30, y 2 to 22) as EditMord writes it: "value*count" runs
        /// joined by ".", row by row.
        /// </summary>
        public static string stageData;

        //マップチップ画像 0:箱 1:バネ 2:歯車 3:鍵穴 4:鍵 5:入れ替え箱 6:竹 7:斧 8:光の足場 9:闇の足場 10:光のゴール 11:闇のゴール 12:違うゴールの印 13:コイン
        public Texture2D[] mapchip = new Texture2D[14];

        //鍵穴の色。鍵を取ると Actmain が透明にしていく
        public Color lockRed = new Color(255, 255, 255, 255);
        /// <summary>
        /// mapDraw reads only the A of these two colours. It scales the keyhole's red or blue by
        /// A/255, so 255 draws it fully and 0 hides it.
        /// </summary>
        public Color lockBlue = new Color(255, 255, 255, 255);

        //違うゴールに頭が当たった時、印を出す残りフレーム
        public int lightGoalCnt;
        /// <summary>
        /// Draw shows the mark on every goal of that kind while its count is above 0; nothing in
        /// this class counts it down.
        /// </summary>
        public int darkGoalCnt;

        //斧に頭が当たった時の斧の位置
        public bool onoFlag;
        /// <summary>
        /// Cell column of the axe hit, used as an array index in rakkaBox, which also clears
        /// onoFlag after one use.
        /// </summary>
        public int onoX;
        /// <summary>
        /// Cell row of the axe hit; only this row is cut.
        /// </summary>
        public int onoY;

        //落ちている竹（ピクセル座標）
        public float[] kibakoX = new float[100];
        /// <summary>
        /// These three arrays and kibakoFlag are parallel and indexed by slot; a slot is in use
        /// while its flag is non-zero, and X/Y are the bamboo's top-left pixel.
        /// </summary>
        public float[] kibakoY = new float[100];
        /// <summary>
        /// Fall speed in pixels per frame, grown by Define.G up to Define.DOWNSP_MAX.
        /// </summary>
        public float[] kibakoVY = new float[100];
        public int[] kibakoFlag = new int[100];
        /// <summary>
        /// The number of slots in use, raised when a bamboo starts falling and lowered when it
        /// lands.
        /// </summary>
        public int kibakocnt;

        //押されたバネが元に戻るまでのフレーム
        int[,] jumpDaiCnt = new int[Define.CHIP_Y, Define.CHIP_X];
        /// <summary>
        /// Gear angle in degrees, kept in 0 to 358 by mapDraw.
        /// </summary>
        int hagurumaSpin;

        /// <summary>
        /// Sets the stage of STAGECHOOSE.cursor: its map, the heroes' start (their centres), a
        /// fresh clock, and coins only in coin mode.
        /// </summary>
        public void mapSetting(player PLAYER, player2 PLAYER2, StageChoose STAGECHOOSE, timer TIMER)
        {
            // A cursor with no case keeps the previous stageData and start positions, and the map
            // is reloaded from them unchanged.
            switch (STAGECHOOSE.cursor)
            {
                case 1://歩く、跳ぶ、ゴール
                    // Every stage string follows the same form, and mapLoadSet reads it:
                    // "value*count" runs joined by ".", filling the 30-wide inside left to right,
                    // row by row. In each string the counts should add up to 630 (30 × 21) to
                    // cover the inside.
                    stageData = "0*161.30*1.0*1.30*1.0*9.151*3.0*46.1*1.0*29.1*1.0*17.1*60.0*161.30*1.0*1.30*1.0*9.161*3.0*46.1*1.0*29.1*1.0*17.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 2://壁で片方だけ止まる
                    stageData = "0*103.1*1.0*29.1*1.0*26.151*3.1*1.0*21.30*1.0*7.1*1.0*29.1*1.0*29.1*1.0*16.1*60.0*159.30*1.0*12.161*3.0*19.30*1.0*75.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 3://違うゴール
                    stageData = "0*109.1*1.0*29.1*1.0*16.161*3.0*7.151*3.1*1.0*29.1*1.0*21.30*1.0*7.1*1.0*29.1*1.0*10.1*60.0*156.151*3.0*7.151*3.0*6.161*3.0*22.30*1.0*69.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 4://鍵と鍵穴
                    stageData = "0*100.41*1.0*12.1*1.0*16.41*1.0*12.1*1.0*16.41*1.0*9.151*3.1*1.0*16.41*1.0*12.1*1.0*16.41*1.0*5.30*1.0*6.1*1.0*16.41*1.0*12.1*1.0*6.1*60.0*99.1*1.0*29.1*1.0*26.161*3.1*1.0*29.1*1.0*24.30*1.0*4.1*1.0*23.42*1.0*5.1*1.0*20.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 5://二つの鍵
                    stageData = "0*98.41*1.0*13.1*1.0*15.41*1.0*13.1*1.0*15.41*1.0*10.151*3.1*1.0*15.41*1.0*13.1*1.0*15.41*1.0*5.30*1.0*7.1*1.0*15.41*1.0*5.52*1.0*7.1*1.0*7.1*60.0*102.51*1.0*29.51*1.0*29.51*1.0*2.151*3.0*3.161*3.0*18.51*1.0*29.51*1.0*21.42*1.0*7.51*1.0*7.30*1.0*9.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 6://バネ
                    stageData = "0*117.1*1.0*13.1*1.0*15.1*1.0*13.1*1.0*4.30*1.0*7.151*3.1*1.0*13.1*1.0*15.1*1.0*13.1*1.0*15.1*1.0*13.1*1.0*15.1*1.0*2.1*8.2*1.1*51.0*104.1*1.0*29.1*1.0*25.161*3.0*1.1*1.0*29.1*1.0*29.1*1.0*29.3*1.0*15.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 7://歯車
                    stageData = "0*109.1*1.0*29.1*1.0*26.151*3.1*1.0*20.30*1.0*8.1*1.0*29.1*1.0*29.1*1.0*10.1*3.11*12.1*45.0*117.1*1.0*29.1*1.0*10.30*1.0*15.161*3.1*1.0*29.1*1.0*29.1*1.0*29.1*1.0*2.1*3.21*20.1*7";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 8://入れ替え箱
                    stageData = "0*117.1*1.0*29.1*1.0*7.91*1.0*18.161*3.1*1.0*29.1*1.0*12.30*1.0*16.1*1.0*29.1*1.0*2.1*60.0*113.1*1.0*29.1*1.0*26.151*3.1*1.0*29.1*1.0*20.30*1.0*8.1*1.0*29.1*1.0*6.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 9://落ちる竹
                    stageData = "0*14.31*1.0*12.151*3.0*14.31*1.0*29.41*1.0*31.1*14.0*16.1*14.0*16.1*14.0*10.30*1.0*5.1*14.0*16.1*14.0*15.52*1.1*74.0*14.31*1.0*12.161*3.0*14.31*1.0*29.51*1.0*31.1*14.0*16.1*14.0*16.1*14.0*8.30*1.0*7.1*14.0*16.1*14.0*3.42*1.0*12.1*44";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 10://壁、横向きのバネ、鍵
                    stageData = "0*94.41*1.0*7.1*1.0*21.41*1.0*7.1*1.0*21.41*1.0*4.151*3.1*1.0*21.41*1.0*3.30*1.0*3.1*1.0*21.41*1.0*7.1*1.0*21.41*1.0*7.3*1.0*17.1*60.0*117.1*1.0*29.1*1.0*11.30*1.0*14.161*3.1*1.0*22.30*1.0*6.1*1.0*11.1*1.0*17.1*1.0*11.1*1.0*6.42*1.0*10.1*1.0*2.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 11://歯車と鍵
                    stageData = "0*110.51*1.0*29.51*1.0*29.51*1.0*5.151*3.0*15.30*1.0*5.51*1.0*29.51*1.0*29.51*1.0*9.1*2.11*24.1*34.0*153.161*3.0*40.30*1.0*55.52*1.0*17.1*6.21*15.1*9";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 12://入れ替え箱と壁
                    stageData = "0*104.1*1.0*29.1*1.0*18.151*3.0*2.91*1.0*2.161*3.1*1.0*29.1*1.0*26.30*1.0*2.1*1.0*29.1*1.0*15.1*60.0*110.1*1.0*29.1*1.0*12.161*3.0*11.151*3.1*1.0*29.1*1.0*29.1*1.0*3.30*1.0*25.1*1.0*9.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 13://斧
                    stageData = "0*44.30*1.0*29.31*1.0*29.31*1.0*5.30*1.0*6.1*1.0*16.31*1.0*12.1*1.0*16.31*1.0*8.151*4.1*1.0*16.31*1.0*12.1*1.0*16.31*1.0*12.1*1.0*16.31*1.0*12.1*1.0*2.1*14.31*1.1*29.31*1.1*15.0*14.31*1.0*29.31*1.0*29.31*1.0*29.31*1.0*20.30*1.0*8.31*1.0*25.161*3.61*1.31*1.0*29.31*1.0*29.31*1.0*29.31*1.0*15.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 14://斧、竹、鍵
                    stageData = "0*100.51*1.0*16.1*1.0*12.51*1.0*16.1*1.0*12.51*1.0*12.151*4.1*1.0*7.30*1.0*4.51*1.0*5.30*1.0*10.1*1.0*12.51*1.0*16.1*1.0*12.51*1.0*16.1*1.0*2.1*60.0*38.31*1.0*25.30*1.0*3.31*1.0*29.31*1.0*18.1*1.0*9.61*1.31*1.0*18.1*1.0*10.31*1.0*14.161*4.1*1.0*10.31*1.0*18.1*1.0*10.31*1.0*18.1*1.0*10.31*1.0*3.52*1.0*14.1*1.0*2.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 15://バネと歯車
                    stageData = "0*72.30*1.0*31.1*1.0*12.1*1.0*16.1*1.0*12.1*1.0*16.1*1.0*9.151*3.1*1.0*16.1*1.0*12.1*1.0*16.1*1.0*12.1*1.0*16.1*1.0*12.1*1.0*2.1*1.11*9.1*1.2*1.1*48.0*110.1*1.0*29.1*1.0*25.161*3.0*1.1*1.0*19.30*1.0*9.1*1.0*29.1*1.0*29.3*1.0*9.1*1.21*12.1*17";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 16://光と闇の足場
                    stageData = "0*100.71*1.0*9.81*1.0*19.71*1.0*9.81*1.0*19.71*1.0*6.151*3.81*1.0*19.71*1.0*9.81*1.0*19.71*1.0*3.30*1.0*5.81*1.0*19.71*1.0*9.81*1.0*9.1*60.0*95.81*1.0*4.71*1.0*24.81*1.0*4.71*1.0*24.81*1.0*1.161*3.71*1.0*22.30*1.0*1.81*1.0*4.71*1.0*24.81*1.0*4.71*1.0*24.81*1.0*4.71*1.0*19.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 17://足場と入れ替え箱
                    stageData = "0*102.71*1.0*29.71*1.0*21.91*1.0*4.161*3.71*1.0*14.161*3.0*12.71*1.0*24.30*1.0*4.71*1.0*29.71*1.0*17.1*60.0*102.81*1.0*29.81*1.0*26.151*3.81*1.0*14.151*3.0*12.81*1.0*7.30*1.0*21.81*1.0*29.81*1.0*17.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 18://足場、バネ、鍵
                    stageData = "0*39.30*1.0*68.41*1.0*5.1*1.0*15.1*1.0*7.41*1.0*5.1*1.0*15.1*1.0*7.41*1.0*2.151*3.1*1.0*15.1*1.0*7.41*1.0*5.1*1.0*15.1*1.0*7.41*1.0*5.1*1.0*15.1*1.0*7.41*1.0*5.1*1.0*5.1*7.2*1.1*52.0*100.81*1.0*6.71*1.0*22.81*1.0*6.71*1.0*22.81*1.0*1.30*1.0*1.161*3.71*1.0*22.81*1.0*6.71*1.0*22.81*1.0*6.71*1.0*22.81*1.0*3.42*1.0*2.71*1.0*12.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 19://竹、斧、足場
                    stageData = "0*72.31*1.0*29.31*1.0*5.71*1.0*5.81*1.0*16.61*1.31*1.0*5.71*1.0*5.81*1.0*17.31*1.0*5.71*1.0*2.151*3.81*1.0*17.31*1.0*2.30*1.0*2.71*1.0*5.81*1.0*17.31*1.0*5.71*1.0*5.81*1.0*17.31*1.0*5.71*1.0*5.81*1.0*5.1*60.0*95.81*1.0*6.31*1.0*5.71*1.0*16.81*1.0*6.31*1.0*5.71*1.0*16.81*1.0*5.61*1.31*1.0*2.161*3.71*1.0*16.81*1.0*6.31*1.0*5.71*1.0*16.81*1.0*2.30*1.0*3.31*1.0*5.71*1.0*16.81*1.0*6.31*1.0*5.71*1.0*11.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 20://全部
                    stageData = "0*44.30*1.0*50.41*1.0*2.30*1.0*16.71*1.0*9.41*1.0*9.1*1.0*9.71*1.0*9.41*1.0*9.1*1.0*4.91*1.0*1.161*3.71*1.0*9.41*1.0*9.1*1.0*9.71*1.0*1.30*1.0*7.41*1.0*9.1*1.0*9.71*1.0*9.41*1.0*9.1*1.0*9.71*1.0*4.1*12.2*1.1*47.0*44.30*1.0*59.31*1.0*10.81*1.0*18.31*1.0*10.81*1.0*17.61*1.31*1.0*7.151*3.81*1.0*18.31*1.0*4.30*1.0*5.81*1.0*18.31*1.0*10.81*1.0*2.30*1.0*4.42*1.0*10.31*1.0*10.81*1.0*4.1*30";
                    PLAYER.PlX = 80; PLAYER.PlY = 332; PLAYER2.PlX = 80; PLAYER2.PlY = 684; break;
                case 999://エディットモードの空の部屋
                    stageData = "0*630";
                    // In the empty room both heroes start at y 716, at x 80 and x 944.
                    PLAYER.PlX = 80; PLAYER.PlY = 716; PLAYER2.PlX = 944; PLAYER2.PlY = 716; break;
            }
            // The clock is reset on every map setting, including the editor's empty room.
            TIMER.ini();
            // Reads the stageData chosen just above, so it must follow the switch.
            mapLoadSet();
            //コインはコインモードの時だけ置く
            if (Game1.gameMode != 1)
            {
                // Coins are part of the stage strings and are removed only from MAP_DATA, so a
                // later load in coin mode finds them again; the scan covers the border as well.
                for (int Y = 0; Y < Define.CHIP_Y; Y++)
                {
                    for (int X = 0; X < Define.CHIP_X; X++)
                    {
                        if (MAP_DATA[Y, X] == mapNomber.COIN) { MAP_DATA[Y, X] = mapNomber.SPACE; }
                    }
                }
            }
        }

        /// <summary>
        /// Fills MAP_DATA from stageData; the border is solid, as EditMord's A+L reset makes it.
        /// </summary>
        public void mapLoadSet()
        {
            // Every cell starts as a box, so the border and any inside cell the runs don't reach
            // stay solid.
            for (int Y = 0; Y < Define.CHIP_Y; Y++)
            {
                for (int X = 0; X < Define.CHIP_X; X++)
                {
                    MAP_DATA[Y, X] = mapNomber.NORMAL_BOX;
                    jumpDaiCnt[Y, X] = 0;
                }
            }
            // n counts inside cells across all runs. For example, "0*3.1*2" writes 0 at n 0 to 2
            // and 1 at n 3 and 4.
            int n = 0;//中の何マス目か
            foreach (string run in stageData.Split('.'))
            {
                // A run must hold a number, "*" and a count. An empty stageData gives one empty
                // run, and int.Parse throws on it; a run without "*" fails at s[1].
                string[] s = run.Split('*');
                int value = int.Parse(s[0]);
                for (int i = int.Parse(s[1]); i > 0; i--, n++)
                {
                    // n / 30 is the row and n % 30 the column inside the map; for example, n = 31
                    // lands at (DMAP_Y_START + 1, DMAP_X_START + 1).
                    MAP_DATA[Define.DMAP_Y_START + n / 30, Define.DMAP_X_START + n % 30] = value;
                }
            }
        }

        /// <summary>
        /// A fired spring at (x, y): type 2 up, 3 pushing left, 4 pushing right. It shows pressed
        /// (100 + its kind) for a short count, then rakkaBox puts it back.
        /// </summary>
        public void jumpDaiSet(int x, int y, int type)
        {
            // Only type 2 gives 102; types 3 and 4 both give 103, so rakkaBox brings both back as
            // 3 by taking 100 off.
            MAP_DATA[y, x] = (type == 2) ? 102 : 103;
            // rakkaBox lowers this once per call, so the spring shows pressed for 10 calls.
            jumpDaiCnt[y, x] = 10;
        }

        /// <summary>
        /// Every play frame: the axe cuts the bamboo beside it, bamboo with nothing under it falls
        /// with the heroes' gravity and settles back as 31, and pressed springs come back.
        /// </summary>
        public void rakkaBox(Se SE)
        {
            if (onoFlag)
            {
                onoFlag = false;
                // X takes only onoX - 1 and then onoX + 1 (the step of 2 skips the axe's own
                // cell), so only the two side cells in row onoY are checked.
                for (int X = onoX - 1; X <= onoX + 1; X += 2)
                {
                    if (X >= 0 && X < Define.CHIP_X && onoY >= 0 && MAP_DATA[onoY, X] == mapNomber.TAKE)
                    {
                        MAP_DATA[onoY, X] = mapNomber.SPACE;
                        // Each cut bamboo plays sound 14. The cut happens before the scan below,
                        // so bamboo resting on a cut one can start falling this same frame.
                        SE.Play(14);
                    }
                }
            }
            // 下の行から調べるので、積み重なった竹はいっしょに落ちはじめる
            for (int Y = Define.CHIP_Y - 2; Y >= 0; Y--)
            {
                for (int X = 0; X < Define.CHIP_X; X++)
                {
                    // The count goes down only while it is above 0. On the call that reaches 0 the
                    // cell is turned back, but only if it still holds a pressed value above 100.
                    if (jumpDaiCnt[Y, X] > 0 && --jumpDaiCnt[Y, X] == 0 && MAP_DATA[Y, X] > 100)
                    {
                        MAP_DATA[Y, X] -= 100;
                    }
                    // Only bamboo with empty space directly below falls; starting the rows at
                    // CHIP_Y - 2 keeps Y + 1 inside the array.
                    if (MAP_DATA[Y, X] != mapNomber.TAKE || MAP_DATA[Y + 1, X] != mapNomber.SPACE) continue;
                    // The bamboo takes the first free slot of the 100. If all are in use, it stays
                    // in the grid and is tried again next frame.
                    for (int i = 0; i < 100; i++)
                    {
                        if (kibakoFlag[i] != 0) continue;
                        kibakoFlag[i] = 1;
                        // The slot starts at the cell's top-left pixel with no speed. Clearing the
                        // cell means the grid no longer holds this bamboo while it falls.
                        kibakoX[i] = X * Define.CHIP_SIZE;
                        kibakoY[i] = Y * Define.CHIP_SIZE;
                        kibakoVY[i] = 0;
                        MAP_DATA[Y, X] = mapNomber.SPACE;
                        kibakocnt++;
                        break;
                    }
                }
            }
            for (int i = 0; i < 100; i++)
            {
                if (kibakoFlag[i] == 0) continue;
                // The fall speeds up by G each frame, up to DOWNSP_MAX, and the position moves by
                // the new speed.
                kibakoVY[i] = Math.Min(kibakoVY[i] + Define.G, Define.DOWNSP_MAX);
                kibakoY[i] += kibakoVY[i];
                // Pixel positions are cut to cells by integer division; X never changes while
                // falling.
                int X = (int)kibakoX[i] / Define.CHIP_SIZE;
                int Y = (int)kibakoY[i] / Define.CHIP_SIZE;
                // 下に何かあれば止まる。先に止まった竹と重なったら、その上に載る
                if (MAP_DATA[Y + 1, X] != mapNomber.SPACE || MAP_DATA[Y, X] != mapNomber.SPACE)
                {
                    // Walks up to the first empty cell, so a bamboo that sank into something
                    // settles on top of it. For example, at 3.5 chips down with row 4 solid, Y is
                    // 3 and row 3 becomes bamboo.
                    while (MAP_DATA[Y, X] != mapNomber.SPACE) { Y--; }
                    MAP_DATA[Y, X] = mapNomber.TAKE;
                    // Frees the slot, lowers the count and plays sound 15; the bamboo is back in
                    // the grid as a normal cell.
                    kibakoFlag[i] = 0;
                    kibakocnt--;
                    SE.Play(15);
                }
            }
        }

        public void load(ContentManager Content)
        {
            // mapchip[i] gets name[i], so this order must match the indices that mapDraw's no and
            // the mapchip comment use.
            string[] name = { "mapchip100", "mapchip200", "mapchip2033", "mapchip201", "mapchip204", "mapchip800", "mapchip802", "mapchip600", "mapchip300", "mapchip301", "mapchip900", "mapchip901", "mapchip903", "mapchip700" };
            for (int i = 0; i < name.Length; i++)
            {
                mapchip[i] = Content.Load<Texture2D>(name[i]);
            }
        }

        /// <summary>
        /// The play screen's map: BackDraw's colour over the background, the chips, the falling
        /// bamboo and the wrong-goal marks.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Clear CLEAR, BackDraw BACKDRAW, BlackOut BLACKOUT)
        {
            // BackDraw's colours give their alpha as the opacity, so they are premultiplied here.
            spriteBatch.Draw(BLACKOUT.whiteBoard, new Vector2(0, 0), null, Color.FromNonPremultiplied(BACKDRAW.backColor.ToVector4()), 0f, new Vector2(0, 0), new Vector2(1.28f, 1.28f), SpriteEffects.None, 0f);
            // Full-size chips from the screen's corner, so cell (X, Y) is at pixel (X * CHIP_SIZE,
            // Y * CHIP_SIZE), the same pixels the falling bamboo uses.
            mapDraw(spriteBatch, Define.CHIP_SIZE, 0, 0);
            // Falling bamboo is drawn after the chips, at its top-left pixel and at texture size,
            // since this Draw call has no origin or scale.
            for (int i = 0; i < 100; i++)
            {
                if (kibakoFlag[i] != 0)
                {
                    spriteBatch.Draw(mapchip[6], new Vector2(kibakoX[i], kibakoY[i]), Color.White);
                }
            }
            // The wrong-goal marks are drawn last so they sit over the goal chips.
            for (int Y = 0; Y < Define.CHIP_Y; Y++)
            {
                for (int X = 0; X < Define.CHIP_X; X++)
                {
                    if ((lightGoalCnt > 0 && MAP_DATA[Y, X] == mapNomber.GOAL_LIGHT) || (darkGoalCnt > 0 && MAP_DATA[Y, X] == mapNomber.GOAL_DARK))
                    {
                        spriteBatch.Draw(mapchip[12], new Vector2(X * Define.CHIP_SIZE, Y * Define.CHIP_SIZE), Color.White);
                    }
                }
            }
        }

        /// <summary>
        /// Draws every chip of the map at chipSize pixels from (x, y).
        /// </summary>
        public void mapDraw(SpriteBatch spriteBatch, int chipSize, int x, int y)
        {
            // The angle moves 2 degrees on every call, so a full turn takes 180 calls, and each
            // screen that calls mapDraw advances it.
            hagurumaSpin = (hagurumaSpin + 2) % 360;
            // Each chip is drawn as a 32-pixel image scaled to chipSize; for example, a chipSize
            // of 16 gives a scale of 0.5.
            float size = chipSize / 32f;
            for (int Y = 0; Y < Define.CHIP_Y; Y++)
            {
                for (int X = 0; X < Define.CHIP_X; X++)
                {
                    // 画像の中心で回したり縮めたりするので、中心の位置に描く
                    Vector2 pos = new Vector2(x + X * chipSize + chipSize / 2f, y + Y * chipSize + chipSize / 2f);
                    Vector2 scale = new Vector2(size, size);
                    float spin = 0f;
                    int no;
                    Color color = Color.White;
                    switch (MAP_DATA[Y, X])
                    {
                        case mapNomber.NORMAL_BOX: no = 0; color = Color.Brown; break;
                        case mapNomber.SPRING_TATE: no = 1; break;
                        case mapNomber.SPRING_YOKO: no = 1; spin = MathHelper.PiOver2; break;
                        // The pressed upward spring is half height and moved down by a quarter
                        // chip so its bottom stays on the cell's floor. With a chipSize of 32 its
                        // centre goes from 16 to 24, so it spans 16 to 32 of the cell.
                        case 102: no = 1; scale.Y *= 0.5f; pos.Y += chipSize / 4f; break;//押されたバネ
                        // After the quarter turn, the halved Y scale makes the sideways spring
                        // half as wide, kept at the cell's centre.
                        case 103: no = 1; spin = MathHelper.PiOver2; scale.Y *= 0.5f; break;
                        case mapNomber.HAGURUMA_RIGHT: no = 2; spin = MathHelper.ToRadians(hagurumaSpin); break;
                        // 360 minus the angle turns the left gear the other way at the same speed.
                        case mapNomber.HAGURUMA_LEFT: no = 2; spin = MathHelper.ToRadians(360 - hagurumaSpin); break;
                        case mapNomber.COIN: no = 13; break;
                        case mapNomber.TAKE: no = 6; break;
                        // The keyhole's colour is scaled by the alpha of lockRed (lockBlue below),
                        // so it fades as that alpha drops.
                        case mapNomber.KEYHOLL_RED: no = 3; color = Color.Red * (lockRed.A / 255f); break;
                        case mapNomber.KEYHOLL_BLUE: no = 3; color = Color.Blue * (lockBlue.A / 255f); break;
                        case mapNomber.KEY_RED: no = 4; color = Color.Red; break;
                        case mapNomber.KEY_BLUE: no = 4; color = Color.Blue; break;
                        case mapNomber.ONO: no = 7; break;
                        case mapNomber.LIGHT_RIDE: no = 8; break;
                        case mapNomber.DARK_RIDE: no = 9; break;
                        case mapNomber.SWAP_BOX: no = 5; break;
                        case mapNomber.GOAL_LIGHT: no = 10; break;
                        case mapNomber.GOAL_DARK: no = 11; break;
                        // Space and any value not listed draw nothing.
                        default: continue;
                    }
                    // The origin (16, 16) is the centre of a 32-pixel chip, which matches pos
                    // being the cell's centre.
                    spriteBatch.Draw(mapchip[no], pos, null, color, spin, new Vector2(16, 16), scale, SpriteEffects.None, 0f);
                }
            }
        }
    }
}
