/*
 * Reads the mouse state on each call to update, clamps the cursor to 0–1023 horizontally and 0–767
 * vertically, and counts how many consecutive updates each button has been held. Callers read the
 * public fields after calling update, since nothing else refreshes them.
 */
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
    // マウス関連処理
    class MouseInput
    {
        //マウス状態取得
        public MouseState ms;
        //マウス座標
        public int X;
        public int Y;

        // マウスクリックフラグ
        private bool leftFlag = false;
        private bool RightFlag = false;

        // マウスボタンが押されている時にカウント
        public int leftClick = 0;  // 左クリック
        public int RightClick = 0; // 右クリック

        // マウスの状態を更新
        public void update()
        {
            ms = Mouse.GetState();
            X = ms.X;
            if (X < 0) X = 0;
            if (X > 1023) X = 1023;
            Y = ms.Y;
            if (Y < 0) Y = 0;
            if (Y > 767) Y = 767;

            //左ボタンが押される
            if (ms.LeftButton == ButtonState.Pressed) leftFlag = true;
            if (ms.LeftButton == ButtonState.Released) leftFlag = false;

            // The count rises by one per update while held and stops at 100, so a value of 1 marks
            // the first update of a press, and holding for 150 updates still reads 100.
            if (leftFlag)
            {
                // 押され続けて１００越えたら加算しない
                if (leftClick < 100) leftClick++;
            }
            else
            {
                // 押されていない、カウントクリア
                leftClick = 0;
            }


            // 右ボタンが押される
            if (ms.RightButton == ButtonState.Pressed) RightFlag = true;
            if (ms.RightButton == ButtonState.Released) RightFlag = false;

            if (RightFlag)
            {
                if (RightClick < 100) RightClick++;
            }
            else
            {
                // 押されていない、カウントクリア
                RightClick = 0;
            }

            return;

        }




    }
}
