/*
 * Runs after a stage is cleared: it adjusts the music for the stage ahead, then advances
 * STAGECHOOSE.cursor or redirects the main step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
	internal class NextStage
	{
		public void update(StageChoose STAGECHOOSE, Clear CLEAR, Bgm BGM, ContentManager Content)
		{
			// Clearing stage 3, 4 or 5 (or 11, 12 or 13) raises the layer to 0.5, 0.8 or 1.
			// Clearing 9 or 15 loads the next group, passing cursor + 1 because the cursor has not
			// moved yet.
			switch (STAGECHOOSE.cursor)
			{
			case 3:
			case 11:
				BGM.songData[1].Volume = 0.5f;
				break;
			case 4:
			case 12:
				BGM.songData[1].Volume = 0.8f;
				break;
			case 5:
			case 13:
				BGM.songData[1].Volume = 1f;
				break;
			case 9:
			case 15:
				BGM.stageLoad(Content, STAGECHOOSE.cursor + 1);
				break;
			}
			// The last stage replays without advancing, and 999 leads to the edit step.
			if (STAGECHOOSE.cursor == Define.STAGE_MAX)
			{
				Game1.mainstep = stepNomber.HONPEN_INI;
				return;
			}
			if (STAGECHOOSE.cursor == 999)
			{
				Game1.mainstep = stepNomber.EDIT_RETURN;
				return;
			}
			STAGECHOOSE.cursor++;
			Game1.mainstep = stepNomber.HONPEN_INI;
		}
	}
}
