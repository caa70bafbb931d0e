/*
 * Runs a mouse-and-keyboard map editor over the shared Stage.MAP_DATA grid. Keys pick a chip type,
 * left clicks write it into the cell under the cursor, right clicks place the two player start
 * markers in turn, and A with L resets the grid. Enter encodes the editable area into the static
 * editHozon and switches to play. Space writes the same run-length encoding, built by a copy of
 * that loop, to a text file. draw shows both markers and, for 120 frames after a file save, a
 * confirmation line; load must run first to supply the marker textures.
 */
using System.IO;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
    class EditMord
    {

        /// <summary>
        /// syokitsi is 0 or 1 and decides which player the next right click positions. px1/py1 and
        /// px2/py2 hold those positions in screen pixels; they are copied to the players on Enter
        /// and written to the file on Space.
        /// </summary>
        int syokitsi; int px1, py1, px2, py2;
        /// <summary>
        /// Selected tool. Values 0 and 1 are written into the map as they are, and the others map
        /// to mapNomber constants in the switch below. No key selects 10.
        /// </summary>
        public int chip = 0;
        /// <summary>
        /// Run-length text of the editable area, rebuilt on each Enter; it is static, so it is
        /// reachable without this instance.
        /// </summary>
        public static string editHozon;
        /// <summary>
        /// Frames left to show the save message: set to 120 on Space and counted down once per
        /// upDate.
        /// </summary>
        int hozonCnt = 0;
        Texture2D pl1;
        Texture2D pl2;
        public void upDate(player PLAYER, player2 PLAYER2, KeyInput KEYINPUT, MouseInput MOUSEINPUT)//チップ番号１〜２０まで↑（Stage.MAP_DATA[b,a] = 10;）をして、マウスの位置を取得しながらNコントロールのマップが書き換わるようにする。場所記憶処理も
        {
            if (hozonCnt > 0) { hozonCnt--; }
            // Keys are checked in this order, so when several are held in one frame the last
            // matching line wins; for example, UP and DOWN together give 14.
            if (KEYINPUT.N1 > 0) { chip = 1; }
            if (KEYINPUT.N2 > 0) { chip = 2; }
            if (KEYINPUT.N3 > 0) { chip = 3; }
            if (KEYINPUT.N4 > 0) { chip = 4; }
            if (KEYINPUT.N5 > 0) { chip = 5; }
            if (KEYINPUT.N6 > 0) { chip = 6; }
            if (KEYINPUT.N7 > 0) { chip = 7; }
            if (KEYINPUT.N8 > 0) { chip = 8; }
            if (KEYINPUT.N9 > 0) { chip = 9; }
            if (KEYINPUT.N0 > 0) { chip = 0; }
            if (KEYINPUT.Z > 0) { chip = 11; }
            if (KEYINPUT.X > 0) { chip = 12; }
            if (KEYINPUT.UP > 0) { chip = 13; }
            if (KEYINPUT.DOWN > 0) { chip = 14; }


            // Placement runs on every frame the button reads as held, so dragging paints a stroke.
            // The cell is the pixel position divided by CHIP_SIZE, and MAP_DATA is indexed row
            // first.
            if (MOUSEINPUT.leftClick > 0)
            {
                int X = MOUSEINPUT.X / Define.CHIP_SIZE;
                int Y = MOUSEINPUT.Y / Define.CHIP_SIZE;//クリックした箇所の座標配列を取得
                switch (chip)
                {

                    case 0:
                    case 1:
                        Stage.MAP_DATA[Y, X] = chip; //マウスのある場所のチップを変更する
                        break;
                    // Toggle tool: a cell holding neither spring variant gets the vertical one. An
                    // existing spring flips only when leftClick equals 1, while plain placement
                    // happens at any positive value.
                    case 2:
                        {
                            if (Stage.MAP_DATA[Y, X] != mapNomber.SPRING_TATE && Stage.MAP_DATA[Y, X] != mapNomber.SPRING_YOKO)
                            {
                                Stage.MAP_DATA[Y, X] = mapNomber.SPRING_TATE;
                            }
                            else if (Stage.MAP_DATA[Y, X] == mapNomber.SPRING_TATE && MOUSEINPUT.leftClick == 1)
                            {
                                Stage.MAP_DATA[Y, X] = mapNomber.SPRING_YOKO;
                            }
                            else if (Stage.MAP_DATA[Y, X] == mapNomber.SPRING_YOKO && MOUSEINPUT.leftClick == 1)
                            {
                                Stage.MAP_DATA[Y, X] = mapNomber.SPRING_TATE;
                            }
                            break;
                        }
                    case 3:
                        Stage.MAP_DATA[Y, X] = mapNomber.HAGURUMA_RIGHT; //マウスのある場所のチップを変更する
                        break;
                    case 4:
                        Stage.MAP_DATA[Y, X] = mapNomber.HAGURUMA_LEFT; //マウスのある場所のチップを変更する
                        break;
                    case 5:
                        Stage.MAP_DATA[Y, X] = mapNomber.KEYHOLL_RED; //マウスのある場所のチップを変更する
                        break;
                    case 6:
                        Stage.MAP_DATA[Y, X] = mapNomber.KEYHOLL_BLUE; //マウスのある場所のチップを変更する
                        break;
                    case 7:
                        {
                            // Same toggle scheme as the springs, alternating between the red and
                            // blue key.
                            if (Stage.MAP_DATA[Y, X] != mapNomber.KEY_RED && Stage.MAP_DATA[Y, X] != mapNomber.KEY_BLUE)
                            {
                                Stage.MAP_DATA[Y, X] = mapNomber.KEY_RED;
                            }
                            else if (Stage.MAP_DATA[Y, X] == mapNomber.KEY_RED && MOUSEINPUT.leftClick == 1)
                            {
                                Stage.MAP_DATA[Y, X] = mapNomber.KEY_BLUE;
                            }
                            else if (Stage.MAP_DATA[Y, X] == mapNomber.KEY_BLUE && MOUSEINPUT.leftClick == 1)
                            {
                                Stage.MAP_DATA[Y, X] = mapNomber.KEY_RED;
                            }
                            break;
                        }
                    case 8:
                        Stage.MAP_DATA[Y, X] = mapNomber.TAKE; //マウスのある場所のチップを変更する
                        break;
                    case 9:
                        {
                            // Same toggle scheme, alternating between the light and dark goal.
                            if (Stage.MAP_DATA[Y, X] != mapNomber.GOAL_LIGHT && Stage.MAP_DATA[Y, X] != mapNomber.GOAL_DARK)
                            {
                                Stage.MAP_DATA[Y, X] = mapNomber.GOAL_LIGHT;
                            }
                            else if (Stage.MAP_DATA[Y, X] == mapNomber.GOAL_LIGHT && MOUSEINPUT.leftClick == 1)
                            {
                                Stage.MAP_DATA[Y, X] = mapNomber.GOAL_DARK;
                            }
                            else if (Stage.MAP_DATA[Y, X] == mapNomber.GOAL_DARK && MOUSEINPUT.leftClick == 1)
                            {
                                Stage.MAP_DATA[Y, X] = mapNomber.GOAL_LIGHT;
                            }
                            break;
                        }
                    case 11:
                        Stage.MAP_DATA[Y, X] = mapNomber.SWAP_BOX; //マウスのある場所のチップを変更する
                        break;
                    case 12:
                        Stage.MAP_DATA[Y, X] = mapNomber.ONO; //マウスのある場所のチップを変更する
                        break;
                    case 13:
                        Stage.MAP_DATA[Y, X] = mapNomber.LIGHT_RIDE; //マウスのある場所のチップを変更する
                        break;
                    case 14:
                        Stage.MAP_DATA[Y, X] = mapNomber.DARK_RIDE; //マウスのある場所のチップを変更する
                        break;
                }
            }


            // Right clicks alternate between player 1 and player 2, because syokitsi flips with
            // XOR after each one.
            if (MOUSEINPUT.RightClick == 1)
            {
                if (syokitsi == 0) { px1 = MOUSEINPUT.X; py1 = MOUSEINPUT.Y; }
                if (syokitsi == 1) { px2 = MOUSEINPUT.X; py2 = MOUSEINPUT.Y; }
                syokitsi ^= 1;
            }
            // Holding A and L together rewrites every cell: those outside the DMAP start/end
            // bounds become NORMAL_BOX, and the inner area becomes SPACE.
            if (KEYINPUT.A > 0 && KEYINPUT.L > 0)
            {
                for (int Y = 0; Y < Define.CHIP_Y; Y++)
                {
                    for (int X = 0; X < Define.CHIP_X; X++)
                    {
                        if (X < Define.DMAP_X_START || X > Define.DMAP_X_END || Y < Define.DMAP_Y_START || Y > Define.DMAP_Y_END)  //座標軸X=0→31までの画面座標
                        {
                            Stage.MAP_DATA[Y, X] = mapNomber.NORMAL_BOX;
                        }
                        else
                        {
                            Stage.MAP_DATA[Y, X] = mapNomber.SPACE;
                        }
                    }
                }
            }
            // Encoding walks the editable area row by row, and -100 in konkai means no run has
            // started yet. A run is emitted as value*count when the value changes, runs are joined
            // by '.', and the last cell emits the open run. For example, values 0,0,0,5,5 followed
            // by a different value produce 0*3.5*2.
            if (KEYINPUT.ENTER == 1)
            {
                PLAYER.PlX = px1; PLAYER.PlY = py1; PLAYER2.PlX = px2; PLAYER2.PlY = py2;//プレイヤー位置情報記録
                int konkai = -100, renzoku = 1;
                editHozon = "";
                for (int i = Define.DMAP_Y_START; i <= Define.DMAP_Y_END; i++)
                {
                    for (int ii = Define.DMAP_X_START; ii <= Define.DMAP_X_END; ii++)
                    {
                        if (konkai == -100)//最初
                        {
                            konkai = Stage.MAP_DATA[i, ii];
                        }
                        else
                        {
                            if (konkai == Stage.MAP_DATA[i, ii])
                            {
                                renzoku++;
                            }
                            else
                            {
                                // renzoku starts at 1 because the cell that opens a run is its
                                // first member.
                                editHozon = editHozon + konkai + "*" + renzoku;
                                if (ii == 30 && i == 30) { break; }
                                editHozon += ".";
                                renzoku = 1; konkai = Stage.MAP_DATA[i, ii];
                            }
                            if (ii == Define.DMAP_X_END && i == Define.DMAP_Y_END)
                            {
                                editHozon = editHozon + konkai + "*" + renzoku;
                            }
                        }
                    }
                }

                    Game1.mainstep = stepNomber.HONPEN_INI;
            }
            // Saves to asr.txt and overwrites it, since append is false, using Shift_JIS. The text
            // is laid out as C# statements: stageData = with the same run-length string and a ';',
            // then a line assigning both player positions that ends in break;.
            if (KEYINPUT.SPACE == 1)
            {
                hozonCnt = 120;
                Encoding enc = Encoding.GetEncoding("Shift_JIS");//文字コードをShift-JISにする
                StreamWriter sr = new StreamWriter("asr.txt", false, enc);
                int konkai = -100, renzoku = 1;
                for (int i = Define.DMAP_Y_START; i <= Define.DMAP_Y_END; i++)
                {
                    for (int ii = Define.DMAP_X_START; ii <= Define.DMAP_X_END; ii++)
                    {
                        if (konkai == -100)//最初
                        {
                            // Written only once, on the first cell, before any run is emitted.
                            sr.Write("stageData = ");//ステージ番号つけないと手動で調整しなければならない。
                            konkai = Stage.MAP_DATA[i, ii];
                        }
                        else
                        {
                            if (konkai == Stage.MAP_DATA[i, ii])
                            {
                                renzoku++;
                            }
                            else
                            {
                                sr.Write(konkai + "*" + renzoku);
                                if (ii == 30 && i == 30) { break; }
                                sr.Write(".");
                                renzoku = 1; konkai = Stage.MAP_DATA[i, ii];
                            }
                            if (ii == Define.DMAP_X_END && i == Define.DMAP_Y_END)
                            {
                                sr.Write(konkai + "*" + renzoku);
                                sr.Write(";");
                            }
                        }
                    }
                }
                // Close flushes the buffered writer, so the file is complete only after this call.
                sr.WriteLine("");
                sr.Write("PLAYER.PlX = " + px1 + "; "); sr.Write("PLAYER.PlY = " + py1 + "; ");
                sr.Write("PLAYER2.PlX = " + px2 + "; "); sr.Write("PLAYER2.PlY = " + py2 + "; break;");
                sr.Close();
            }
        }

        public void load(ContentManager Content)
        {

            pl1 = Content.Load<Texture2D>("editpl");
            pl2 = Content.Load<Texture2D>("editpl");
        }
        public void draw(SpriteBatch spriteBatch)
        {
            // Both markers use the same image, and the tint tells them apart: yellow for player 1
            // and black for player 2.
            spriteBatch.Draw(pl1, new Vector2(px1, py1), null, Color.Yellow, 0f, new Vector2(0, 0), new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.0f);
            spriteBatch.Draw(pl2, new Vector2(px2, py2), null, Color.Black, 0f, new Vector2(0, 0), new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.0f);
            // Shown while hozonCnt counts down, which lasts for 120 upDate calls after a save.
            if (hozonCnt != 0)
            {
                spriteBatch.DrawString(Game1.font, "SAVE COMPLETED!", new Vector2(50, 700), Color.White, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.1f);

            }
        }
    }
}
