using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Solronor
{
    /// <summary>
    /// Shows the stage number with a fade and the ready countdown bar, then starts play by setting
    /// mainstep to 5.
    /// </summary>
    class StageName
    {
        public int blackLevel;
        public int Cnt;
        public bool drawFlag;
        public bool antenstep;
        int readyCnt;

        Texture2D readyReady;
        Texture2D readyGo;
        public Texture2D stageNameImg;
        public Texture2D stageNomImg;
        Texture2D readyber;

        Color deleteColor;

        /// <summary>
        /// No 1 fades the caption in, No 2 fades it out; the return value is true only on the frame
        /// a phase ends.
        /// </summary>
        public bool upDate(int No)
        {
            switch (No)
            {
                case 1:
                    // Cnt keeps rising past 255 while alpha is clamped, so the caption stays fully
                    // visible until Cnt passes 800, about 100 frames.
                    Cnt += 8;
                    blackLevel = Cnt;
                    if (blackLevel >= 255)
                    {
                        blackLevel = 255;
                    }
                    deleteColor = new Color(255, 255, 255, (int)(byte)blackLevel);
                    if (Cnt > 800)
                    {
                        antenstep = false;
                        return true;
                    }
                    break;
                case 2:
                    // blackLevel starts at 255 from phase 1, so fading out takes 32 frames.
                    blackLevel -= 8;
                    deleteColor = new Color(255, 255, 255, (int)(byte)blackLevel);
                    if (blackLevel <= 0)
                    {
                        blackLevel = 0;
                        drawFlag = false;
                        return true;
                    }
                    break;
            }


            // Runs in both phases and also while no phase applies; from 380 at 5 per frame it goes
            // negative after 77 frames, switching to play.
            readyCnt -= 5;
            if (readyCnt < 0)
            {
                Game1.mainstep = stepNomber.HONPEN_MAIN;
            }
            return false;
        }


        public void ini()
        {
            
            antenstep = true;
            drawFlag = true;
            blackLevel = 0;
            Cnt = 0;
            // Also the bar width in pixels, so the bar shrinks from 380 to 0.
            readyCnt = 380;
            deleteColor = new Color(255, 255, 255, 0);
        }

        public void Load(ContentManager Content)
        {
            readyReady = Content.Load<Texture2D>("ready_ready");
            readyGo = Content.Load<Texture2D>("ready_go");
            readyber = Content.Load<Texture2D>("readyber");
            stageNameImg = Content.Load<Texture2D>("Stage");
            stageNomImg = Content.Load<Texture2D>("StageNom");
        }

        public void draw(SpriteBatch spriteBatch, StageChoose STAGECHOOSE)
        {

            if (drawFlag == true)
            {
                spriteBatch.Draw(stageNameImg, new Vector2(320, 300), null, deleteColor, 0f, new Vector2(0, 0), new Vector2(1.28f, 1.28f), SpriteEffects.None, 0f);
                // The tens digit is drawn only for two-digit stages; each digit is a 35 pixel wide
                // cell of the strip, e.g. stage 12 uses cells 1 and 2.
                if (STAGECHOOSE.cursor / 10 != 0)
                {
                spriteBatch.Draw(stageNomImg,new Vector2(570,300),new Rectangle(35*(STAGECHOOSE.cursor/10),0,35,50),deleteColor,0f,new Vector2(0,0),new Vector2(1.28f,1.28f),SpriteEffects.None,0f);
                }
                spriteBatch.Draw(stageNomImg, new Vector2(610, 300), new Rectangle(35 * (STAGECHOOSE.cursor % 10), 0, 35, 50), deleteColor, 0f, new Vector2(0, 0), new Vector2(1.28f, 1.28f), SpriteEffects.None, 0f);

                // A negative readyCnt gives a negative source width here, since the countdown can
                // pass zero before play starts.
                spriteBatch.Draw(readyber, new Vector2(310, 400), new Rectangle(0, 0, readyCnt, 5), Color.White, 0f, new Vector2(0, 0), new Vector2(1, 1), SpriteEffects.None, 0f);

                if (readyCnt > 0)
                {
                    // Blinks the ready image in 60-frame halves of the countdown.
                    if (readyCnt / 60 % 2 == 1)
                        spriteBatch.Draw(readyReady, new Vector2(430, 410), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1, 1), SpriteEffects.None, 0f);
                }
                else
                {
                    spriteBatch.Draw(readyGo, new Vector2(430, 410), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1, 1), SpriteEffects.None, 0f);
                }
            }
        }
    }
}
