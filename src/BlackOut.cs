/*
 * Drives a full-screen black fade: each upDate call moves the overlay's opacity 15 steps toward
 * opaque (No 1) or transparent (No 2) and reports when the fade is finished. draw paints the
 * stretched texture only while blackOutFlag is set, and Load must run before draw so that the
 * texture exists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
    class BlackOut
    {
        public int blackLevel;
        public Texture2D whiteBoard;
        public Color blackColor;
        public bool blackOutFlag;

        /// <summary>
        /// Returns true on the call that finishes the fade, and Z ends it at once. From 0, the
        /// seventeenth No 1 call reaches 255 (17 × 15). From 255, the sixteenth No 2 call lands on
        /// 15 and snaps to 0.
        /// </summary>
        public bool upDate(int No, KeyInput KEYINPUT)
        {

            blackOutFlag = true;
            switch (No)
            {
                case 1:
                    blackLevel = blackLevel + 15;
                    blackColor = new Color(0, 0, 0, (int)(byte)blackLevel);
                    if (blackLevel >= 255 || KEYINPUT.Z == 1)
                    {
                        blackLevel = 255;
                        blackColor = new Color(0, 0, 0, (int)(byte)blackLevel);
                        return true;
                    }
                    break;
                case 2:
                    blackLevel -= 15;
                    blackColor = new Color(0, 0, 0, (int)(byte)blackLevel);
                    if (blackLevel <= 15 || KEYINPUT.Z == 1)
                    {
                        blackLevel = 0;
                        blackColor = new Color(0, 0, 0, (int)(byte)blackLevel);
                        blackOutFlag = false;
                        return true;
                    }
                    break;

            }//黒塗りつぶしMAX
            return false;
        }

        public void Load(ContentManager Content)
        {
            whiteBoard = Content.Load<Texture2D>("whiteback");
        }

        public void draw(SpriteBatch spriteBatch)
        {
            if (blackOutFlag == true)
            {
                spriteBatch.Draw(whiteBoard, new Vector2(0, 0), null, blackColor, 0f, new Vector2(0, 0), new Vector2(1.28f, 1.28f), SpriteEffects.None, 0.0f);
            }
        }
    }
}
