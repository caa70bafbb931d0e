/*
 * Runs the pause screen. ini pauses the music, reloads the guide through TUATMOVE and highlights
 * the first option. Each frame, update advances a blink timer, pages the guide with Left/Right and
 * moves the highlight with Up/Down. On confirm or X it sets Game1.mainstep to leave the pause.
 * draw shows the three option images, blinking page arrows, the page number from the timer's digit
 * strip, and a divider line.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Solronor
{
    class Pause
    {
        /// <summary>
        /// Highlighted option: 0 resume, 1 end game, 2 retry. It wraps, so Up from 0 goes to 2.
        /// </summary>
        public int pauseSentaku = 0;
        Texture2D[] sentakushi = new Texture2D[3];
        Color[] sentakuColor = new Color[3];

        public Texture2D pauseLine;
        Texture2D guideyajirushi;
        public Texture2D[] sosaGuideImg = new Texture2D[5];

        int GUIDE_IMG_MAX = 10;
        /// <summary>
        /// Guide page from 1 to GUIDE_IMG_MAX. ini does not reset it, so the page carries over from
        /// one pause to the next.
        /// </summary>
        public int guidedraw = 1;//元の処理とずらしておく　見やすさの為

        /// <summary>
        /// Cycles 0..119. draw shows the arrows while tenmetsuCnt/30 is odd, that is for counts
        /// 30-59 and 90-119, so they blink on and off every 30 calls.
        /// </summary>
        int tenmetsuCnt;



        public void update(ContentManager Content, Tuatrial TUATRIAL, KeyInput KEYINPUT, TuatMove TUATMOVE, Bgm BGM,Se SE)
        {
            tenmetsuCnt++;
            if(tenmetsuCnt >= 120)
            {
                tenmetsuCnt = 0;
            }


            #region 操作解説 バーの処理
            bool pageChangeFlag = false;
            if(KEYINPUT.RIGHT == 1)
            {
                guidedraw+=1;
                pageChangeFlag = true;
            }
            else if(KEYINPUT.LEFT == 1)
            {
                guidedraw-=1;
                pageChangeFlag = true;
            }
            if (guidedraw > GUIDE_IMG_MAX)//最大値以上
            {
                guidedraw=1;
            }
            if (guidedraw < 1)//最小値以下
            {
                guidedraw = GUIDE_IMG_MAX;
            }
            // The guide is pushed to TUATMOVE and reloaded only on an actual page change. Its step
            // and the three guideOnlyFlag entries are cleared so playback starts over for the new
            // page.
            if(pageChangeFlag)
            {
                TUATMOVE.guideNo =guidedraw; //EXPの表示を変えさせる
                TUATMOVE.guideLoad(Content); //LOADしなおす
                TUATMOVE.guidestep = 0;//さっきのはどかす
                for (int i = 0; i < 3; i++)
                {
                    TUATMOVE.guideOnlyFlag[i] = false;
                }
            }
            #endregion



            #region 項目選択処理
            bool changeFlag = false;
            if (KEYINPUT.UP == 1)
            {
                pauseSentaku -= 1;
                changeFlag = true;
            }
            else if (KEYINPUT.DOWN == 1)
            {
                pauseSentaku += 1;
                changeFlag = true;
            }

            if (pauseSentaku > 2)
            {
                pauseSentaku = 0;
            }
            if (pauseSentaku < 0)
            {
                pauseSentaku = 2;
            }

            // Colors are rebuilt only when the highlight moves; ini sets the starting colors so
            // option 0 is red before any key is pressed.
            if(changeFlag)
            {
                SE.Play(6);
                for (int i = 0; i < 3; i++)
                {
                    if (i == pauseSentaku)
                    {
                        sentakuColor[i] = new Color(255,0,0,255);
                    }
                    else
                    {
                        sentakuColor[i] = new Color(255, 255, 255, 255);
                    }
                }
            }
            #endregion
            if (KEYINPUT.Z == 1||KEYINPUT.ENTER == 1)
            {
                switch (pauseSentaku)
                {
                    case 0:     //ゲームに戻る
                    BGM.pausePlay();
                    Game1.mainstep = stepNomber.PAUSE_BL_HONPEN;
                    SE.Play(10);
                    break;

                    case 1:     //ゲームを終了する
                        SE.Play(9);
                        BGM.stop();
                    Game1.mainstep = stepNomber.PAUSE_BD_GAMEEND;
                    break;
                    // Retry stops the music and sets the same step as ending the game; only the
                    // sound effect differs from option 1.
                    case 2:    //リトライ
                        SE.Play(10);
                        BGM.stop();
                    Game1.mainstep = stepNomber.PAUSE_BD_GAMEEND;
                    break;


                }
            }
            // X resumes like option 0 and is checked after the confirm keys. If both are pressed
            // on the same call, X's step is the one that remains.
            if(KEYINPUT.X == 1)
            {
                BGM.pausePlay();
                SE.Play(10);
                Game1.mainstep = stepNomber.PAUSE_BL_HONPEN;
            }

        }
        public void ini(int Stage,TuatMove TUATMOVE,Bgm BGM, ContentManager Content)
        {
            BGM.pause();
            TUATMOVE.guideLoad(Content);
            TUATMOVE.guidestep = 0;
            TUATMOVE.guideCnt = 0;
            TUATMOVE.upDate();
            sentakuColor[0] = new Color(255,0,0);
            sentakuColor[1] = new Color(255, 255, 255);
            sentakuColor[2] = new Color(255, 255, 255);


            pauseSentaku = 0;
            tenmetsuCnt = 0;
        }
        public void load(ContentManager Content)
        {
            sentakushi[0] = Content.Load<Texture2D>("pause_sentaku1");
            sentakushi[1] = Content.Load<Texture2D>("pause_sentaku2");
            sentakushi[2] = Content.Load<Texture2D>("pause_sentaku3");

            pauseLine = Content.Load<Texture2D>("pauseline");
            guideyajirushi = Content.Load<Texture2D>("pauseyajirushi");


            sosaGuideImg[0] = Content.Load<Texture2D>("guideSosa1");
            sosaGuideImg[1] = Content.Load<Texture2D>("guideSosa2");
            sosaGuideImg[2] = Content.Load<Texture2D>("guideSosa3");
        }
        public void draw(SpriteBatch spriteBatch,Tuatrial TUATRIAL,timer TIMER)
        {
            spriteBatch.Draw(sentakushi[0], new Vector2(250, 450), null, sentakuColor[0], 0, new Vector2(0, 0), new Vector2(1, 1), 0, 0);
            spriteBatch.Draw(sentakushi[1], new Vector2(410, 500), null, sentakuColor[1], 0, new Vector2(0, 0), new Vector2(1, 1), 0, 0);
            spriteBatch.Draw(sentakushi[2], new Vector2(290, 550), null, sentakuColor[2], 0, new Vector2(0, 0), new Vector2(1, 1), 0, 0);

            if (tenmetsuCnt/30%2 == 1)
            {
                spriteBatch.Draw(guideyajirushi, new Vector2(850, 200), null, Color.White, 0, new Vector2(0, 0), new Vector2(1, 1),0, 0);
                // The same arrow image is mirrored to point left on the opposite side.
                spriteBatch.Draw(guideyajirushi,new Vector2(120,200),null,Color.White,0,new Vector2(0,0),new Vector2(1,1),SpriteEffects.FlipHorizontally,0);
            }
            // Digits are 20-pixel-wide cells of TIMER.NomberImg, so page 7 uses source x 140. Page
            // 10 draws 0 at x 495 and, because the maximum is 10, a fixed 1 (source x 20) at x
            // 475.
            int nomberKeta = guidedraw % 10;
            spriteBatch.Draw(TIMER.NomberImg, new Vector2(495, 20), new Rectangle(20 * nomberKeta, 0, 20, 36)
                , Color.White, 0, new Vector2(0, 0), new Vector2(1, 1), 0, 0);
            if (guidedraw >= 10)
            {
                spriteBatch.Draw(TIMER.NomberImg, new Vector2(475, 20), new Rectangle(20, 0, 20, 36)
                    , Color.White, 0, new Vector2(0, 0), new Vector2(1, 1), 0, 0);
            }

            spriteBatch.Draw(pauseLine, new Vector2(60, 400), null, Color.Yellow, 0, new Vector2(0, 0), new Vector2(1, 1), 0, 0);
            //線を描画する
        }
    }
}
