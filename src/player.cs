/*
 * Holds the plain mutable state of one character, which Actmain reads and writes on each call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Solronor
{
    public class player
    {

        public float PlX;
        public float PlY;

        
        /// <summary>
        /// Vertical speed, positive downward; PlJumpFlag is 0 on the ground and 1 in the air.
        /// </summary>
        public float DownSp; 
        public int PlJumpFlag;
        public int Weapon;
        public int muki;
        public int arukiflag;
        public int jumpanime;
        public float JikiAnime;
        public float jumpdaiMove;

    }
}
