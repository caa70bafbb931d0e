/*
 * Names the step numbers as integer constants, grouped by comment into whole-game, title,
 * stage-choice, main, pause, SWAP, CLEAR, GAMEOVER and edit steps. The class holds no state.
 */
namespace Solronor
{
    // ステップ番号
    class stepNomber
    {

        // ゲーム全体
        public const int GAME_JUNBI = 1;
        public const int GAME_SAVE_CLEATE = 101;
        public const int GAME_SAVE_BREAK = 102;


        // タイトル
        public const int TITLE_INI = 2;
        public const int TITLE_BL = 20;
        public const int TITLE_MAIN = 21;
        public const int TITLE_BD_STAGECHOOSE = 25;


        // ステージチョイス
        public const int STAGECHOOSE_INI = 30;
        public const int STAGECHOOSE_BL = 305;
        /// <summary>
        /// Values do not follow group order: STAGECHOOSE_MAIN is 3 while STAGECHOOSE_INI is 30 and
        /// STAGECHOOSE_BL is 305, so a range test on values would not pick out one group.
        /// </summary>
        public const int STAGECHOOSE_MAIN = 3;
        public const int STAGECHOOSE_BD_HONPEN = 31;
        public const int STAGECHOOSE_BD_TITLE = 32;


        // 本編
        public const int HONPEN_INI = 4;
        public const int HONPEN_GUIDE = 41;
        public const int HONPEN_BL = 42;
        public const int HONPEN_READYGO = 50;
        /// <summary>
        /// HONPEN_MAIN is 5, below HONPEN_INI's group neighbors 41, 42 and 50, so steps must be
        /// matched by exact value.
        /// </summary>
        public const int HONPEN_MAIN = 5;

        public const int PAUSE_BD = 51;
        public const int PAUSE_MAIN = 52;
        public const int PAUSE_BL_HONPEN = 53;
        public const int PAUSE_BD_GAMEEND = 54;
        public const int PAUSE_BD_RESTART = 541;
        public const int PAUSE_SYORI = 55;

        public const int SWAP_INI = 554;
        public const int SWAP_MAIN = 555;
        public const int SWAP_CHANGE = 556;
        public const int SWAP_ENDING = 557;

        public const int CLEAR_INI = 60;
        public const int CLEAR_MAIN = 6;
        public const int CLEAR_BD = 65;
        public const int CLEAR_CHANGE = 66;
        public const int CLEAR_BD_STAGECHOOSE = 67;

        public const int GAMEOVER_MAIN = 7;

        //エディット
        public const int EDIT_INI = 999;
        public const int EDIT_RETURN = 998;
        public const int EDIT_MAIN = 1000;




    }

}
