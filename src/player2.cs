/*
 * A second character type with no added members, used by Actmain.Swapini.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Solronor
{
    class player2:player 
    {
        

    }
}
