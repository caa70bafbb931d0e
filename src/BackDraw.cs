/*
 * Chooses and draws the stage backdrop. Load maps the stage-select cursor to one of five backdrop
 * groups and stores the groups of its last two calls in a two-slot array. It loads a texture and
 * tint only when those two groups differ. Draw pulses the tint's alpha for group 5, then draws any
 * loaded texture at the origin, unscaled.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
    class BackDraw
    {
        public Texture2D backImg;

        /// <summary>
        /// Backdrop group 1 to 5 picked from the cursor. It stays 0 until a cursor in 1..20 is
        /// seen, and a cursor outside that range leaves it unchanged.
        /// </summary>
        public int haikeiNomber;
        /// <summary>
        /// Slot of backtype written next; flips between 0 and 1 on each Load.
        /// </summary>
        private int kirikae;
        int[] backtype = new int[2]; //keep track of within 2 flames
        public Color backColor = new Color(255,255,255,255);

        bool aFlag;
        public float a = 150;

        public void upDate(StageChoose STAGECHOOSE)
        {
            
        }
        public void Load(ContentManager Content,StageChoose STAGECHOOSE)
        {
            //ステージ上で　恒例柄の処理
            if(STAGECHOOSE.cursor >= 1 && STAGECHOOSE.cursor <= 3)
            {
                haikeiNomber = 1;
            }
            else if(STAGECHOOSE.cursor >= 4 && STAGECHOOSE.cursor <= 6)
            {
                haikeiNomber = 2;
            }
            else if(STAGECHOOSE.cursor >= 7 && STAGECHOOSE.cursor <= 9)
            {
                haikeiNomber = 3;
            }
            else if(STAGECHOOSE.cursor >= 10 && STAGECHOOSE.cursor <= 15)
            {
                haikeiNomber = 4;
            }
            else if(STAGECHOOSE.cursor >= 16 && STAGECHOOSE.cursor <= 20)
            {
                haikeiNomber = 5;
            }
            // Example starting from {0,0}: group 1 gives {1,0} and loads. Group 1 again gives
            // {1,1} and returns. A cursor of 4 (group 2) then gives {2,1} and loads.
            backtype[kirikae] = haikeiNomber;
            kirikae = kirikae^1;

            //check if we need to load for each screen
            if (backtype[0] == backtype[1])
            {
                return;
            }

            switch(haikeiNomber)
            {
                case 1:
                    backImg = Content.Load<Texture2D>("BG5");
                    backColor = new Color(62, 53, 255, 0);
                    break;
                case 2:
                    backImg = Content.Load<Texture2D>("BG5");
                    backColor = new Color(255, 255, 255, 0.5f);
                    break;
                case 3:
                    backImg = Content.Load<Texture2D>("BG5");
                    backColor = new Color(229, 102, 68, 85);
                    break;
                case 4:
                    backImg = Content.Load<Texture2D>("BG6");
                    backColor = new Color(255, 255, 255, 0);
                    break;
                case 5:
                    backImg = Content.Load<Texture2D>("BG7");
                    backColor = new Color(0,0,0,60);
                    // Restarts the alpha pulse in Draw from 150 each time this group is loaded.
                    a = 150;//黒い背景の時
                    break;
                default:
                    backColor = new Color(255,255,255, 0);
                    break;
            }
        }
        public void Draw(SpriteBatch spriteBatch,BlackOut BLACKOUT, KeyInput KEYINPUT)
        {
            // The alpha steps by 1 per call and turns around after passing a bound, so it runs
            // 49..181. It falls from 150, flips at 49 and climbs, then flips back at 181.
            if(haikeiNomber == 5 )
            {
                if(a<50)
                {
                    aFlag = true;
                }
                else if(a>180)
                {
                    aFlag = false;
                }

                if(aFlag)
                {
                    a++;
                }
                else
                {
                    a--;
                }

                backColor = new Color(0, 0, 0, (int)(byte)(a));
            }

            if(backImg != null)
                spriteBatch.Draw(backImg, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), new Vector2(1, 1), 0, 0);

        }
    }
}
