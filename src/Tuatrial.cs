/*
 * Shows each stage's tutorial guide only once and draws blinking guide text. guideLoad maps a
 * stage number to a guide number and writes it into the TuatMove and Pause objects. It returns
 * true only the first time that guide is requested, tracked by guideDrawFlag. update drives a
 * 120-frame counter that guideDraw uses to blink its second image, and load must run first so
 * those textures exist.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
	enum muki
	{
		RIGHT,
		LEFT
	}
	
	class Tuatrial
	{
		Texture2D guideA1;//îwåi
		Texture2D[] guideTextImg = new Texture2D[3]; //ämîFâÊñ 
		/// <summary>
		/// One flag per guide, index 0 to 9; once set, that guide is not offered again while this
		/// object lives.
		/// </summary>
		bool[] guideDrawFlag = new bool[10];		//ämîFÇµÇΩÇ©
		/// <summary>
		/// Frame counter kept in 0 to 119 by update and reset by ini.
		/// </summary>
		int Cnt;//É^ÉCÉ}Å[

		public Tuatrial()
        {
            //ämîFâÊñ ï\é¶ÇêœÇﬂÇ«Ç§ÇÊÅ`
			for (int cnt = 0; cnt > 10; cnt++)
			{
				guideDrawFlag[cnt] = false;
			}
			
		}


		public void update()
		{
			Cnt++;
			// Wrapping at 120 makes Cnt/60 alternate between 0 and 1, so the blink is 60 frames
			// hidden and then 60 frames shown.
			if (Cnt >= 120) Cnt = 0;
		}

		public void ini()
		{
			Cnt = 0;
		}
		public void load(ContentManager Content)
		{
			guideA1 = Content.Load<Texture2D>("guideA1");
			guideTextImg[0] = Content.Load<Texture2D>("guide99");
			guideTextImg[1] = Content.Load<Texture2D>("guide100");
		}


		/// <summary>
		/// Stage numbers map to guides with gaps: stage 6 gives guide 5, stage 13 gives guide 9,
		/// and stage 16 gives guide 10. Unlisted stages such as 5 or 10 return false and leave
		/// TUATMOVE and PAUSE untouched.
		/// </summary>
		public Boolean guideLoad(ContentManager Content, Pause PAUSE, int Stage, TuatMove TUATMOVE)
		{
			switch (Stage)
			{
				case 1://ÉXÉeÅ[ÉW1
					TUATMOVE.guideNo = 1;
					PAUSE.guidedraw = 1;
					// The flag is checked after guideNo and guidedraw are set, so a repeat visit
					// still updates them but returns false.
					if (guideDrawFlag[0]) return false;
					guideDrawFlag[0] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				case 2://ÉXÉeÅ[ÉW2
					TUATMOVE.guideNo = 2;
					PAUSE.guidedraw = 2;
					if (guideDrawFlag[1]) return false;
					guideDrawFlag[1] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				case 3://ÉXÉeÅ[ÉW3
					TUATMOVE.guideNo = 3;
					PAUSE.guidedraw = 3;
					if (guideDrawFlag[2]) return false;
					guideDrawFlag[2] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				case 4://ÉXÉeÅ[ÉW3
					TUATMOVE.guideNo = 4;
					PAUSE.guidedraw = 4;
					if (guideDrawFlag[3]) return false;
					guideDrawFlag[3] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				case 6://ÉXÉeÅ[ÉW5
					TUATMOVE.guideNo = 5;
					PAUSE.guidedraw = 5;
					if (guideDrawFlag[4]) return false;
					guideDrawFlag[4] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				case 7://ÉXÉeÅ[ÉW6
					TUATMOVE.guideNo = 6;
					PAUSE.guidedraw = 6;
					if (guideDrawFlag[5]) return false;
					guideDrawFlag[5] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				case 8://ÉXÉeÅ[ÉW7
					TUATMOVE.guideNo = 7;
					PAUSE.guidedraw = 7;
					if (guideDrawFlag[6]) return false;
					guideDrawFlag[6] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				case 9:
					TUATMOVE.guideNo = 8;
					PAUSE.guidedraw = 8;
					if (guideDrawFlag[7]) return false;
					guideDrawFlag[7] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				case 13:
					TUATMOVE.guideNo = 9;
					PAUSE.guidedraw = 9;
					if (guideDrawFlag[8]) return false;
					guideDrawFlag[8] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				case 16:
					TUATMOVE.guideNo = 10;	//ãAÇÈÇ∆Ç±ÇÎé“Çí«â¡
					PAUSE.guidedraw = 10;
					if (guideDrawFlag[9]) return false;
					guideDrawFlag[9] = true;//Ç†Ç≥Ç¢ÇÊÇ§Ç≈Ç∑
					break;
				default:
					return false;
			}
			return true;
		}

		public void guideDraw(SpriteBatch spriteBatch)
		{
			spriteBatch.Draw(guideTextImg[0], new Vector2(400f, 550f), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1f,1f), SpriteEffects.None, 0f);
			// At Cnt 75, 75/60 is 1 and 1 % 2 is 1, so the second image shows; at Cnt 30 it is
			// hidden.
			if (Cnt/60 % 2 == 1) spriteBatch.Draw(guideTextImg[1], new Vector2(450f, 620f), null, Color.White, 0f, new Vector2(0, 0), new Vector2(1f,1f), SpriteEffects.None, 0f);
		}

	}
}
