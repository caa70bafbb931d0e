/*
 * Handles the switch and swap flags each update. A swap moves the game to SWAP_INI, and both
 * switches together set clearflag. A single switch plays sound 4 with panSet of that player's x.
 * swapBox exchanges the two players' positions and fall speeds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
    class SwitchButton
    {
        public bool switchflag1;
        public bool switchflag2;

        public bool clearflag;
        public bool swapFlag;

        public void update(player PLAYER,player2 PLAYER2,Se SE)
        {
            if (swapFlag)
            {
                Game1.mainstep = stepNomber.SWAP_INI;
                SE.Play(3);
            }
            if (switchflag1 && switchflag2)
            {
                SE.Play(11);
                clearflag = true;
            }
            else if (switchflag1)
            {
                SE.Play(4,1,panSet(PLAYER.PlX));
            }
            else if (switchflag2)
            {
                SE.Play(4,1,panSet(PLAYER2.PlX));
            }
            // Switch flags are cleared on every update, so they must be set again each frame to
            // stay on.
            switchflag1 = false;
            switchflag2 = false;
        }
        public void swapBox(player PLAYER,player2 PLAYER2)
        {           
           float tempX = PLAYER.PlX;
           float tempY = PLAYER.PlY;
           PLAYER.PlX = PLAYER2.PlX;
           PLAYER.PlY = PLAYER2.PlY;
           PLAYER2.PlX = tempX;
           PLAYER2.PlY = tempY;
           float tempDownSp = PLAYER.DownSp;
           PLAYER.DownSp = PLAYER2.DownSp;
           PLAYER2.DownSp = tempDownSp;

           swapFlag = false;
        }
        public float panSet(float X)
        {
            // Maps x in 0..1024 to -1..1, so x 256 gives -0.5; the int cast drops the fraction
            // first.
            X = ((int)X - 512) / 512f;
            return X;
        }
        public void ini()
        {
            clearflag = false;
            switchflag1 = false;
            switchflag2 = false;
            swapFlag = false;
        }
    }
}
