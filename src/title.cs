using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Solronor
{
    /// <summary>
    /// Title screen with a blinking prompt; it hands control to the fade state once confirmed.
    /// </summary>
    class title
    {
        public bool blackOutFlag;
        private int tenmetsu;
        Texture2D titleback;
        Texture2D titlespace;

        public title()
        {
            ini();
        }
        public void update(KeyInput KEYINPUT, Se SE)
        {
            // Checked before the key test, so the switch to mainstep 25 happens one frame after
            // confirmation.
            if (blackOutFlag == true)
            {
                Game1.mainstep = stepNomber.TITLE_BD_STAGECHOOSE;
            }
            if (KEYINPUT.Z == 1 || KEYINPUT.ENTER == 1)
            {
                blackOutFlag = true;
                SE.Play(9);
            }
            // X opens the stage editor.
            if (KEYINPUT.X == 1)
            {
                Game1.mainstep = stepNomber.EDIT_INI;
            }
            // tenmetsu cycles 0 to 120 at one step per frame, driving the prompt blink.
            tenmetsu++;
            if (tenmetsu > 120)
            {
                tenmetsu = 0;
            }
        }

        public void ini()
        {
            blackOutFlag = false;
            tenmetsu = 0;
        }
        public void load(ContentManager Content)
        {
            titleback = Content.Load<Texture2D>("titleback");
            titlespace = Content.Load<Texture2D>("titlespace");
        }
        public void draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(titleback, new Vector2(0, 0), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1, 1), SpriteEffects.None, 0f);
            // The prompt shows only while tenmetsu is 60 to 119, e.g. visible for 60 frames then
            // hidden for 61.
            if (tenmetsu / 60 == 1)
            {
                spriteBatch.Draw(titlespace, new Vector2(380, 550), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1.28f, 1.28f), SpriteEffects.None, 0f);
            }
        }
    }
}
