namespace Solronor
{
    /// <summary>
    /// Shared constants; the map is CHIP_X by CHIP_Y chips, 32 by 24 at 32 pixels each, matching
    /// the 1024 by 768 screen.
    /// </summary>
    class Define
    {
        public const int SCREEN_WIDTH = 1024;
        public const int SCREEN_HEIGHT = 768;

        public const int MAX_WAV = 50;

        //（毎フレーム変化する）落下速度の計算に使う値
        public const float G = 0.6f;

        //最初に与えたジャンプの強さ
        public const float JUMP_POWER = 14;

        //側面方向の移動速度（練習）
        public const float SPEED = 6;

        //自機の画像の大きさ
        public const int CHAR_XSIZE = 36;
        /// <summary>
        /// Sprite size only; wall and ceiling contact uses ATARI_CENTER instead.
        /// </summary>
        public const int CHAR_YSIZE = 40;

        //自機アニメのコマ送りタイミング
        public const float JIKI_ANIME_SPEED = 0.2f;

        //自機が壁や天井に当たるかどうかとなる、自機の中心座標からの半径（自機の画像サイズに関わらず固定）
        public const int ATARI_CENTER = 30;

        //ジャンプアニメの中心座標
        public const int JUMP_CENTER_ANIME = 6;

        //ショットの最大数
        public const int PLAYER_SHOT_KAZU = 13;

        //下方向の速度の最大
        public const float DOWNSP_MAX = 14;

        //パワーアップ段階の数
        public const int POWER_UP_MAX = 3;

        //マップチップ１マスのピクセルサイズ
        public const int CHIP_SIZE = 32;

        //マップ配列のサイズ
        public const int CHIP_X = 32;
        /// <summary>
        /// 32 chips of 32 pixels give 1024 pixels across, and 24 give 768 down, one chip per screen
        /// cell.
        /// </summary>
        public const int CHIP_Y = 24;

        //敵の画像サイズ
        public const int BLOCK = 50;

        //ゲーム内の画面の大きさ
        public const int DMAP_X_START = 1;
        /// <summary>
        /// Playable area bounds in chip units, inside the full map, leaving a border of chips
        /// around it.
        /// </summary>
        public const int DMAP_Y_START = 2;
        public const int DMAP_X_END = 30;
        public const int DMAP_Y_END = 22;

        //ステージの数
        public const int STAGE_MAX = 20;

        //モードの数
        public const int MODE_MAX = 2;

        //１ステージに登場する敵の数の最大
        public const int ENEMY_MAX = 50;
        /// <summary>
        /// Upper bound on enemy entries per stage, separate from ENEMY_MAX.
        /// </summary>
        public const int ENEMY_ORDER_MAX = 100;

        //円周率の値を定義
        public const float PI = 3.14159f;

        //コントローラの数
        public const int PAD_MAX = 16;
    }
}
