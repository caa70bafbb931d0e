/*
 * Runs the stage select screen. update moves a cursor over stage numbers 1..STAGE_MAX and,
 * whenever the cursor moves, reloads the previewed map, the background and the best time. It then
 * sets Game1.mainstep to leave for play or for the title. Space switches Game1.gameMode between
 * normal and coin mode and reloads the map. draw layers the background, a dimming overlay, a
 * scroll with stage info, a blinking mode hint, the map preview and a 2×10 grid of stage chips
 * with the cursor's chip in red.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

// StageChoose
// Stageをずっと表示しておく
namespace Solronor
{
    class StageChoose
    {
        int Cnt; int a, b, c, d;

        public int cursor = 1;
        Color COLOR;
        Texture2D stageChip;
        Texture2D makimonoImg;
        Texture2D spaceMordImg;
        public void update(Stage STAGE, player PLAYER, player2 PLAYER2, ContentManager Content, BackDraw BACKDRAW, StageChoose STAGECHOOSE, KeyInput KEYINPUT, SaveData SAVEDATA, timer TIMER, Se SE)//ステージのチップを20個用意して現在のカーソルポスより上2片下2行を見えるように、タイトルにもどるエスケープキーの処理
        {
            // Cnt cycles through 0..120 and is used only for the blinking hint in draw.
            Cnt++;
            if (Cnt > 120)
            {
                Cnt = 0;
            }
            bool cursorChangeFlag = false;
            if (KEYINPUT.UP == 1) { cursor -= 10; cursorChangeFlag = true; }
            if (KEYINPUT.DOWN == 1) { cursor += 10; cursorChangeFlag = true; }
            if (KEYINPUT.LEFT == 1) { cursor -= 1; cursorChangeFlag = true; }
            if (KEYINPUT.RIGHT == 1) { cursor += 1; cursorChangeFlag = true; }
            // A single add or subtract wraps the cursor into 1..STAGE_MAX before the reloads below
            // use it. For example, cursor 3 with UP gives -7, which becomes -7 + STAGE_MAX.
            if (cursor < 1) { cursor += Define.STAGE_MAX; }
            if (cursor > Define.STAGE_MAX) { cursor -= Define.STAGE_MAX; }
            if (cursorChangeFlag == true)
            {
                STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);//ステージの設定
                BACKDRAW.Load(Content, STAGECHOOSE);//背景画像の設定
                bestTime(SAVEDATA);//BEST
                SE.Play(6);//カーソルの移動音
            }

            if (KEYINPUT.Z == 1 || KEYINPUT.ENTER == 1)
            {
                SE.Play(9);//決定音

                Game1.mainstep = stepNomber.STAGECHOOSE_BD_HONPEN;
            }
            if (KEYINPUT.ESC == 1)
            {
                Game1.mainstep = stepNomber.STAGECHOOSE_BD_TITLE;
                SE.Play(10);//キャンセル音
            }
            if (KEYINPUT.SPACE == 1)//moadからgamemordをする時は戻る
            {
                // gameMode toggles between 0 and 1, and draw shows the best time for 0 and the
                // coin score for 1.
                Game1.gameMode ^= 1;
                STAGE.mapSetting(PLAYER, PLAYER2, STAGECHOOSE, TIMER);//ステージの設定
                SE.Play(8);//切り替え音
            }

        }

        public void ini(ContentManager Content, Bgm BGM, SaveData SAVEDATA)
        {
            BGM.stop();
            BGM.stageLoad(Content, 0);//bgm設定
            bestTime(SAVEDATA);
            COLOR = new Color(255, 255, 255);

        }
        public void load(ContentManager Content)
        {
            makimonoImg = Content.Load<Texture2D>("stagechooseboard");//巻物
            stageChip = Content.Load<Texture2D>("mapchip101");//カーソルチップ
            spaceMordImg = Content.Load<Texture2D>("spaceMordChange");//タブキーモード変更
        }

        /// <summary>
        /// Splits hiscore[cursor] into decimal digits a to d, and draw prints them as abc.d, so
        /// 1234 shows as 123.4秒.
        /// </summary>
        public void bestTime(SaveData SAVEDATA)
        {
            int bestTime = SAVEDATA.hiscore[cursor];
            a = bestTime / 1000;//1000の位
            b = (bestTime % 1000) / 100;//100の位
            c = (bestTime % 100) / 10;//10の位
            d = bestTime % 10;//１の位
        }
        // Stage
        public void draw(SpriteBatch spriteBatch, Stage STAGE, SaveData SAVEDATA, BackDraw BACKDRAW, BlackOut BLACKOUT)
        {
            spriteBatch.Draw(BACKDRAW.backImg, new Vector2(0, 0), Color.White);//背景
            // Uses the same stretched texture and scale as the BlackOut overlay, tinted black at
            // alpha 110 to dim the background.
            spriteBatch.Draw(BLACKOUT.whiteBoard, new Vector2(0, 0), null, new Color(0, 0, 0, 110), 0f, new Vector2(0, 0), new Vector2(1.28f, 1.28f), SpriteEffects.None, 0.0f);

            spriteBatch.Draw(makimonoImg, new Vector2(180, 445), null, Color.White, 0f, new Vector2(0, 0), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0.0f);

            spriteBatch.DrawString(Game1.font, "STAGE " + cursor, new Vector2(295, 490), Color.Black, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.1f);
            if (Game1.gameMode == 0)
            {
                spriteBatch.DrawString(Game1.font, "ノーマルモード", new Vector2(405, 490), Color.Black, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.1f);
                spriteBatch.DrawString(Game1.font, "BEST TIME : " + a + b + c + "." + d + "秒", new Vector2(555, 490), Color.Black, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.1f);
            }
            if (Game1.gameMode == 1)
            {
                spriteBatch.DrawString(Game1.font, "コインモード", new Vector2(405, 490), Color.Black, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.1f);
                spriteBatch.DrawString(Game1.font, "HI SOCRE : " + SAVEDATA.coinScore[cursor] + " 点", new Vector2(550, 490), Color.Black, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.1f);
            }

//タブキー
            if (Cnt / 60 % 2 == 1)
            {
                // Visible only while Cnt is between 60 and 119, which is half of each cycle.
                spriteBatch.Draw(spaceMordImg, new Vector2(765, 720), Color.White);
            }

            STAGE.mapDraw(spriteBatch, 16, 240, 30);//ステージ
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    // The chip for stage i*10+j+1 sits at (300+43j, 520+40i), so cursor 14 is row
                    // 1, column 3, drawn in red at (429, 560). COLOR goes back to grey after each
                    // chip, so only the cursor's chip is red.
                    if (cursor == i * 10 + j + 1) { COLOR = new Color(255, 0, 0); }//カーソルのところを赤くする
                    spriteBatch.Draw(stageChip, new Vector2(300 + j * 43, 520 + i * 40), null, COLOR, 0f, new Vector2(0, 0), new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.0f);
                    COLOR = new Color(120, 120, 120);//グレーに戻す
                }
            }
        }
    }
}
