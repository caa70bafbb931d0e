/*
 * Keeps the in-play clock and draws the heads-up display. update counts frames, turning 6 calls
 * into a tenth of a second and 10 tenths into a second, and stops at 999.9. ini zeroes the clock
 * and the static coin count. draw shows three second digits and one tenth digit, the stage name
 * and number, the ESC hints and, in coin mode, a live score and coin count. All digits are cut
 * from image strips, so load must run before draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
    class timer
    {
        /// <summary>
        /// Static, so the coin total is shared by all code; here it is reset only in ini.
        /// </summary>
        public static int coin;
        Texture2D timeIconImg;
        public Texture2D NomberImg;
        public int timeSec;
        public int timeSyousu;
        public int timeFrame;
        Texture2D escMenu;
        Texture2D escReturn;
        public void update()//MainProgramGotoAll();より&&mainstep == 20にて処理中
        {

            // The clock freezes at 999.9: once both limits are reached, further calls change
            // nothing.
            if (timeSec >= 999 && timeSyousu >= 9)
            {

                return;
            }

            if (timeSec < 1000)
            {
                // Starting from zero, 6 calls give one tenth, and after 60 calls timeSyousu has
                // rolled over and timeSec is 1.
                timeFrame++;
                if (timeFrame == 6)
                {
                    timeSyousu++;
                    timeFrame = 0;
                }
                if (timeSyousu >= 10)
                {
                    timeSyousu = 0;
                    timeSec++;
                }


            }
        }


        public void load(ContentManager Content)
        {
            timeIconImg = Content.Load<Texture2D>("timewatch");//タイムアイコン
            NomberImg = Content.Load<Texture2D>("Nomber");//数字
            escMenu = Content.Load<Texture2D>("escMenu");
            escReturn = Content.Load<Texture2D>("escReturn");

        }

        public void ini()
        {
            coin = 0;//mainstep == 31＆Game1.gameMode == 0から来る時とGameOverから来る時
            timeSec = 0;//mainstep == 31、つまりステージ一覧からはじめるときだけ
            timeSyousu = 0;//mainstep == 31、つまりステージ一覧からはじめるときだけ
            timeFrame = 0;//mainstep == 31、つまりステージ一覧からはじめるときだけ
        }

        public void draw(SpriteBatch spriteBatch, StageName STAGENAME, Stage STAGE, Clear CLEAR, int nowStage)//ゲーム画面の右上にタイム表示
        {
            spriteBatch.Draw(timeIconImg, new Vector2(10, 10), null, Color.White, 0f, new Vector2(0, 0), new Vector2(0.6f, 0.6f), SpriteEffects.None, 0.0f);
            if (timeSec <= 1000)
            {
                // Each digit selects a 20×36 cell at x = 20 × digit from NomberImg. At 123.4 s the
                // cells drawn are at x 20, 40 and 60, then 80 for the tenth.
                spriteBatch.Draw(NomberImg, new Vector2(55, 10), new Rectangle(20 * (timeSec / 100), 0, 20, 36), Color.White, 0f, new Vector2(0, 0), new Vector2(1f, 1f), SpriteEffects.None, 0.0f);
                spriteBatch.Draw(NomberImg, new Vector2(75, 10), new Rectangle(20 * (timeSec % 100 / 10), 0, 20, 36), Color.White, 0f, new Vector2(0, 0), new Vector2(1f, 1f), SpriteEffects.None, 0.0f);
                spriteBatch.Draw(NomberImg, new Vector2(95, 10), new Rectangle(20 * (timeSec % 10), 0, 20, 36), Color.White, 0f, new Vector2(0, 0), new Vector2(1f, 1f), SpriteEffects.None, 0.0f);

                spriteBatch.Draw(NomberImg, new Vector2(130, 10), new Rectangle(20 * timeSyousu, 0, 20, 36), Color.White, 0f, new Vector2(0, 0), new Vector2(1f, 1f), SpriteEffects.None, 0.0f);

                spriteBatch.DrawString(Game1.font, ".", new Vector2(120, 20), Color.White, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.1f);
            }
            ////↑タイム算出
            else { spriteBatch.DrawString(Game1.font, "Mugen", new Vector2(920, 20), Color.White, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.0f, 1.0f), SpriteEffects.None, 0.1f); }
            spriteBatch.Draw(escMenu, new Vector2(180, 13), null, Color.Yellow, 0f, new Vector2(0, 0), new Vector2(1f, 1f), SpriteEffects.None, 0.0f);
//ESCキーを押して説明
            spriteBatch.Draw(escReturn, new Vector2(180, 28), null, Color.White, 0f, new Vector2(0, 0), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0.0f);
            spriteBatch.Draw(STAGENAME.stageNameImg, new Vector2(900, 20), null, Color.White, 0f, new Vector2(0, 0), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0.0f);
            // The tens digit is drawn only from stage 10 up. Cells in stageNomImg are 35×50 and
            // are drawn at half size.
            if (nowStage / 10 != 0) //stageが10以上の時
            {
                spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(985, 20), new Rectangle(35 * (nowStage / 10), 0, 35, 50), Color.White, 0f, new Vector2(0, 0), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0.0f);
            }
            spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(1000, 20), new Rectangle(35 * (nowStage % 10), 0, 35, 50), Color.White, 0f, new Vector2(0, 0), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0.0f);
            ////↑ステージ番号表記
            if (Game1.gameMode == 1)//ゲームモードがタイムアタックの時
            {
                // The score starts at TIMEMIN, loses 10 points per elapsed tenth and gains COINMIN
                // per coin, with 0 as the floor. At 12.3 s, 123 tenths have taken off 1230 points.
                int score = CLEAR.TIMEMIN - ((timeSec * 10) + timeSyousu) * 10 + coin * CLEAR.COINMIN;
                if (score < 0) score = 0;
                spriteBatch.DrawString(Game1.font, "SCORE : " + score, new Vector2(590, 20), Color.White, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.2f, 1.2f), SpriteEffects.None, 0.1f);
                int coinX = 750;
                // The map chip at index 13 is the icon beside the coin count.
                spriteBatch.Draw(STAGE.mapchip[13], new Vector2(coinX + 10, 14), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1.3f, 1.3f), SpriteEffects.None, 0.0f);
                spriteBatch.DrawString(Game1.font, "×", new Vector2(coinX + 50, 20), Color.White, 0f, Game1.font.MeasureString("") / 2, new Vector2(1.2f, 1.2f), SpriteEffects.None, 0.1f);
                // The coin count is drawn as three digits from the stage-number strip, so 7 coins
                // show as 007.
                spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(coinX + 70, 20), new Rectangle(35 * (coin / 100), 0, 35, 50), Color.White, 0f, new Vector2(0, 0), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0.0f);


                spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(coinX + 85, 20), new Rectangle(35 * (coin % 100 / 10), 0, 35, 50), Color.White, 0f, new Vector2(0, 0), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0.0f);

                spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(coinX + 100, 20), new Rectangle(35 * (coin % 10), 0, 35, 50), Color.White, 0f, new Vector2(0, 0), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0.0f);

            }
        }
    }
}
