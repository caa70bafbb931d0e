/*
 * Names the integer codes for map cell contents as public constants, and holds no state.
 */
namespace Solronor
{
    internal class mapNomber
    {
        public const int SPACE = 0;
        public const int NORMAL_BOX = 1;
        public const int SPRING_TATE = 2;
        public const int SPRING_YOKO = 3;
        public const int HAGURUMA_RIGHT = 11;
        public const int HAGURUMA_LEFT = 21;

        public const int COIN = 30;
        public const int TAKE = 31;

        /// <summary>
        /// Each KEY_ code equals the KEYHOLL_ code of the same color plus one: 42 = 41 + 1 and 52 =
        /// 51 + 1.
        /// </summary>
        public const int KEYHOLL_RED = 41;
        public const int KEYHOLL_BLUE = 51;

        public const int KEY_RED = 42;
        public const int KEY_BLUE = 52;

        public const int ONO = 61;

        public const int LIGHT_RIDE = 71;
        public const int DARK_RIDE = 81;
        public const int SWAP_BOX = 91;

        public const int GOAL_LIGHT = 151;
        public const int GOAL_DARK = 161;

        

    }
}
