/*
 * Turns the keyboard state into per-key hold counters. Each call to KEY_INPUT reads one keyboard
 * snapshot. For every tracked key, it adds 1 while the key is down, up to a cap of 100, and sets
 * the counter to 0 when the key is up. A counter equal to 1 therefore marks the first call on
 * which a key is held. Pause uses this to react once per press.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
    class KeyInput //キーの状態をだすのみ　入力処理をしない
    {
        /// <summary>
        /// Snapshot from the latest KEY_INPUT call; every counter below is derived from this one
        /// read.
        /// </summary>
        KeyboardState Key_st;

        /// <summary>
        /// Each public counter is the number of consecutive KEY_INPUT calls its key has been down.
        /// It runs from 0 (up) to 100 (held 100 calls or more).
        /// </summary>
        public int UP;
        public int DOWN;
        public int LEFT;
        public int RIGHT;

        public int A;
        public int L;
        public int Z;
        public int X;

        public int SPACE;
        public int ENTER;
        public int ESC;
        public int R;

        /// <summary>
        /// N0 to N9 follow the numeric keypad keys only, not the digit row.
        /// </summary>
        public int N1;
        public int N2;
        public int N3;
        public int N4;
        public int N5;
        public int N6;
        public int N7;
        public int N8;
        public int N9;
        public int N0;


        /// <summary>
        /// Counts are per call, not per frame, so this should run once per update. A second call in
        /// the same frame would move a fresh press from 1 to 2, and a == 1 check would miss it.
        /// </summary>
        public void KEY_INPUT()
        {
            Key_st = Keyboard.GetState();

            if (Key_st.IsKeyDown(Keys.Up))
            {
                // The cap stops a long hold from growing without bound. Holding Up for 150 calls
                // gives 1, 2, ... 100 and then stays at 100; releasing resets it to 0 on the next
                // call.
                if (UP < 100)
                {
                    UP += 1;
                }
            }
            else UP = 0;

            if (Key_st.IsKeyDown(Keys.Down))
            {
                if (DOWN < 100)
                {
                    DOWN += 1;
                }
            }
            else DOWN = 0;

            if (Key_st.IsKeyDown(Keys.Left))
            {
                if (LEFT < 100)
                {
                    LEFT += 1;
                }
            }
            else LEFT = 0;

            if (Key_st.IsKeyDown(Keys.Right))
            {
                if (RIGHT < 100)
                {
                    RIGHT += 1;
                }
            }
            else RIGHT = 0;

            if (Key_st.IsKeyDown(Keys.A))
            {
                if (A < 100)
                {
                    A += 1;
                }
            }
            else A = 0;

            if (Key_st.IsKeyDown(Keys.L))
            {
                if (L < 100)
                {
                    L += 1;
                }
            }
            else L = 0;

            if (Key_st.IsKeyDown(Keys.Z))
            {
                if (Z < 100)
                {
                    Z += 1;
                }
            }
            else Z = 0;

            if (Key_st.IsKeyDown(Keys.X))
            {
                if (X < 100)
                {
                    X += 1;
                }
            }
            else X = 0;

            if (Key_st.IsKeyDown(Keys.Space))
            {
                if (SPACE < 100)
                {
                    SPACE += 1;
                }
            }
            else SPACE = 0;

            if (Key_st.IsKeyDown(Keys.Escape))
            {
                if (ESC < 100)
                {
                    ESC += 1;
                }
            }
            else ESC = 0;

            if (Key_st.IsKeyDown(Keys.R))
            {
                if (R < 100)
                {
                    R += 1;
                }
            }
            else R = 0;

            if (Key_st.IsKeyDown(Keys.NumPad1))
            {
                if (N1 < 100)
                {
                    N1 += 1;
                }
            }
            else N1 = 0;
            if (Key_st.IsKeyDown(Keys.NumPad2))
            {
                if (N2 < 100)
                {
                    N2 += 1;
                }
            }
            else N2 = 0;
            if (Key_st.IsKeyDown(Keys.NumPad3))
            {
                if (N3 < 100)
                {
                    N3 += 1;
                }
            }
            else N3 = 0;
            if (Key_st.IsKeyDown(Keys.NumPad4))
            {
                if (N4 < 100)
                {
                    N4 += 1;
                }
            }
            else N4 = 0;
            if (Key_st.IsKeyDown(Keys.NumPad5))
            {
                if (N5 < 100)
                {
                    N5 += 1;
                }
            }
            else N5 = 0;
            if (Key_st.IsKeyDown(Keys.NumPad6))
            {
                if (N6 < 100)
                {
                    N6 += 1;
                }
            }
            else N6 = 0;
            if (Key_st.IsKeyDown(Keys.NumPad7))
            {
                if (N7 < 100)
                {
                    N7 += 1;
                }
            }
            else N7 = 0;
            if (Key_st.IsKeyDown(Keys.NumPad8))
            {
                if (N8 < 100)
                {
                    N8 += 1;
                }
            }
            else N8 = 0;
            if (Key_st.IsKeyDown(Keys.NumPad9))
            {
                if (N9 < 100)
                {
                    N9 += 1;
                }
            }
            else N9 = 0;
            if (Key_st.IsKeyDown(Keys.NumPad0))
            {
                if (N0 < 100)
                {
                    N0 += 1;
                }
            }
            else N0 = 0;

            if (Key_st.IsKeyDown(Keys.Enter))
            {
                if (ENTER < 100)
                {
                    ENTER += 1;
                }
            }
            else ENTER = 0;
        }
    }
}
