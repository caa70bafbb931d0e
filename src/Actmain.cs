/*
 * Moves and draws one playable character per call, chosen by No or charNomber (0 or 1). update
 * turns key input into a horizontal step, a jump impulse and an animation frame, then hands the
 * move to CharMove. CharMove probes thirteen points of a 26-by-40 box against the static
 * Stage.MAP_DATA through GetChipParam and then resolves walls, ceilings and floors. The same
 * probes take coins, fire springs, pick up keys and hit goals and swap boxes, writing the results
 * into Stage, SwitchButton and timer. During the swap step Draw animates two orbs that Swapini
 * sets up, while blackSwap fades a dark overlay and sets mainstep back to HONPEN_MAIN when the
 * fade ends.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Solronor
{
	/// <summary>
	/// One instance keeps state that lasts across frames: the spring flag set during probing, the
	/// key fade counters, and the swap animation values that the No 0 branch of Draw advances and
	/// the No 1 branch reads.
	/// </summary>
	internal class Actmain
	{
		/// <summary>
		/// Right input wins over left when both are held. A jump starts only while PlJumpFlag is
		/// below 1 and KEYINPUT.Z is exactly 1.
		/// </summary>
		public void update(player PLAYER, KeyInput KEYINPUT, Stage STAGE, SwitchButton SWITCHBUTTON, Se SE, int No)
		{
			float MoveX = 0f;
			float MoveY = 0f;
			PLAYER.arukiflag = 0;
			if (KEYINPUT.RIGHT > 0)
			{
				MoveX += Define.SPEED;
				PLAYER.muki = 0;
				PLAYER.arukiflag = 1;
			}
			else if (KEYINPUT.LEFT > 0)
			{
				MoveX -= Define.SPEED;
				PLAYER.muki = 1;
				PLAYER.arukiflag = 1;
			}
			if (PLAYER.PlJumpFlag < 1 && KEYINPUT.Z == 1)
			{
				if (No == 0)
				{
					// Each character has its own jump sound, panned by its screen X through
					// panSet.
					SE.Play(0, 0.2f, SWITCHBUTTON.panSet(PLAYER.PlX));
				}
				else
				{
					SE.Play(1, 0.2f, SWITCHBUTTON.panSet(PLAYER.PlX));
				}
				// A negative DownSp means upward; CharMove adds gravity to it on every call, so
				// the rise slows and turns into a fall.
				PLAYER.DownSp = -Define.JUMP_POWER;
				PLAYER.PlJumpFlag = 1;
			}
			// The frame is chosen after the move, so a landing that CharMove detects on this call,
			// which resets PlJumpFlag to 0, already shows the ground frames.
			CharMove(PLAYER, STAGE, MoveX, MoveY, SWITCHBUTTON, SE, No);
			if (PLAYER.PlJumpFlag == 1)
			{
				// In the air the frame follows vertical speed: falling gives frame 2, rising at a
				// speed of 6 or less gives 6, and a faster rise gives 5.
				if (PLAYER.DownSp > 0f)
				{
					PLAYER.JikiAnime = 2f;
					return;
				}
				if (PLAYER.DownSp >= -6f && PLAYER.DownSp <= 0f)
				{
					PLAYER.JikiAnime = 6f;
					return;
				}
				PLAYER.JikiAnime = 5f;
				return;
			}
			else
			{
				if (PLAYER.arukiflag == 1)
				{
					// Walking steps through the 14 loaded frames at 0.4 per call. Draw truncates
					// the value, so each image shows for two or three calls, and at 14 the value
					// wraps to 0 because JikiImg only has indices 0 to 13.
					PLAYER.JikiAnime += 0.4f;
					if (PLAYER.JikiAnime >= 14f)
					{
						PLAYER.JikiAnime = 0f;
						return;
					}
				}
				else
				{
					// Standing still holds frame 4.
					PLAYER.JikiAnime = 4f;
				}
				return;
			}
		}

		/// <summary>
		/// Adds gravity, probes the map at the position after the proposed step, reacts to special
		/// tiles, and zeroes MoveX or MoveY against blocking tiles before adding what is left to
		/// PlX and PlY. The incoming MoveY is discarded because the vertical step always comes from
		/// DownSp. The method always returns 0.
		/// </summary>
		private int CharMove(player PLAYER, Stage STAGE, float MoveX, float MoveY, SwitchButton SWITCHBUTTON, Se SE, int No)
		{
			// DownSp itself is not capped; only this call's step, MoveY, is limited to DOWNSP_MAX.
			PLAYER.DownSp += Define.G;
			MoveY = PLAYER.DownSp;
			if (MoveY >= Define.DOWNSP_MAX)
			{
				MoveY = Define.DOWNSP_MAX;
			}
			// These are the half-width and half-height of the collision box around (PlX, PlY).
			// Draw places the sprite from PlX - 24 and PlY - 42.
			float chipx = 13f;
			float chipy = 20f;
			// The tile column is taken before the move, and the wall snap below puts the character
			// back into this column.
			int tileX = (int)PLAYER.PlX / Define.CHIP_SIZE;
			// The flag is cleared before probing so that only a spring touched on this call
			// triggers. GetChipParam sets it, and a later probe overwrites an earlier one.
			this.jumpDaiFlag = 0;
			// The bui probe numbers are: 1 to 3 down the left edge (top, middle, bottom), 4 to 6
			// down the right edge, 7 and 8 at top and bottom centre, 9 to 12 at 10 pixels above
			// and below the middle on the left and right edges, and 13 at the centre.
			int chipParam = this.GetChipParam(PLAYER.PlX - chipx + MoveX, PLAYER.PlY - chipy + MoveY, STAGE, SE, 1, No);
			int chipParam2 = this.GetChipParam(PLAYER.PlX - chipx + MoveX, PLAYER.PlY + MoveY, STAGE, SE, 2, No);
			int chipParam3 = this.GetChipParam(PLAYER.PlX - chipx + MoveX, PLAYER.PlY + chipy + MoveY, STAGE, SE, 3, No);
			int chipParam4 = this.GetChipParam(PLAYER.PlX + chipx + MoveX, PLAYER.PlY - chipy + MoveY, STAGE, SE, 4, No);
			int chipParam5 = this.GetChipParam(PLAYER.PlX + chipx + MoveX, PLAYER.PlY + MoveY, STAGE, SE, 5, No);
			int chipParam6 = this.GetChipParam(PLAYER.PlX + chipx + MoveX, PLAYER.PlY + chipy + MoveY, STAGE, SE, 6, No);
			int chipParam7 = this.GetChipParam(PLAYER.PlX + MoveX, PLAYER.PlY - chipy + MoveY, STAGE, SE, 7, No);
			int chipParam8 = this.GetChipParam(PLAYER.PlX + MoveX, PLAYER.PlY + chipy + MoveY, STAGE, SE, 8, No);
			int chipParam9 = this.GetChipParam(PLAYER.PlX - chipx + MoveX, PLAYER.PlY - chipy / 2f + MoveY, STAGE, SE, 9, No);
			int chipParam10 = this.GetChipParam(PLAYER.PlX - chipx + MoveX, PLAYER.PlY + chipy / 2f + MoveY, STAGE, SE, 10, No);
			int chipParam11 = this.GetChipParam(PLAYER.PlX + chipx + MoveX, PLAYER.PlY - chipy / 2f + MoveY, STAGE, SE, 11, No);
			int chipParam12 = this.GetChipParam(PLAYER.PlX + chipx + MoveX, PLAYER.PlY + chipy / 2f + MoveY, STAGE, SE, 12, No);
			int chipParam13 = this.GetChipParam(PLAYER.PlX + MoveX, PLAYER.PlY + MoveY, STAGE, SE, 13, No);
			// A vertical spring replaces the fall speed with a fixed upward speed and adds it to
			// this call's step, so the launch begins on the call that made contact.
			if (this.jumpDaiFlag == 1)
			{
				PLAYER.DownSp = -19.6f;
				SE.Play(7, 1f, this.panSet(PLAYER.PlX));
				PLAYER.PlJumpFlag = 1;
				MoveY += PLAYER.DownSp;
			}
			// A sideways spring touched by the right-edge probes pushes left, and one touched by
			// the left-edge probes pushes right.
			if (this.jumpDaiFlag == 2)
			{
				SE.Play(7, 1f, this.panSet(PLAYER.PlX));
				PLAYER.PlJumpFlag = 1;
				PLAYER.jumpdaiMove = -25f;
			}
			if (this.jumpDaiFlag == 3)
			{
				SE.Play(7, 1f, this.panSet(PLAYER.PlX));
				PLAYER.PlJumpFlag = 1;
				PLAYER.jumpdaiMove = 25f;
			}
			// The push decays by 1 per call toward zero. A push of 25 is cut to 24 on the same
			// call, so it adds 24, 23, down to 0 to MoveX: 300 pixels over 25 calls.
			if (PLAYER.jumpdaiMove < 0f)
			{
				PLAYER.jumpdaiMove += 1f;
			}
			else if (PLAYER.jumpdaiMove > 0f)
			{
				PLAYER.jumpdaiMove -= 1f;
			}
			MoveX += PLAYER.jumpdaiMove;
			// A conveyor tile under any foot probe adds 4 pixels of drift. The side probe in that
			// direction is read again at the new X so the wall test sees it, using bui 999 so that
			// it cannot fire a spring.
			if (chipParam8 == mapNomber.HAGURUMA_RIGHT || chipParam6 == mapNomber.HAGURUMA_RIGHT || chipParam3 == mapNomber.HAGURUMA_RIGHT)
			{
				MoveX += 4f;
				chipParam5 = this.GetChipParam(PLAYER.PlX + chipx + MoveX, PLAYER.PlY + MoveY, STAGE, SE, 999, No);
			}
			if (chipParam8 == mapNomber.HAGURUMA_LEFT || chipParam6 == mapNomber.HAGURUMA_LEFT || chipParam3 == mapNomber.HAGURUMA_LEFT)
			{
				MoveX -= 4f;
				chipParam2 = this.GetChipParam(PLAYER.PlX - chipx + MoveX, PLAYER.PlY + MoveY, STAGE, SE, 999, No);
			}
			// Only the top-centre probe reports this tile. The stored cell uses X after the move
			// and the tile row just above the row that holds the head.
			if (chipParam7 == mapNomber.ONO)
			{
				STAGE.onoFlag = true;
				STAGE.onoX = (int)(PLAYER.PlX + MoveX) / Define.CHIP_SIZE;
				STAGE.onoY = (int)((PLAYER.PlY - chipy) / Define.CHIP_SIZE) - 1;
			}
			// Probes 1 to 12 are checked, but not the centre probe. Every key of that colour
			// leaves the map at once, so the pickup sound plays only on the call that made
			// contact.
			if (chipParam == mapNomber.KEY_RED || chipParam2 == mapNomber.KEY_RED || chipParam3 == mapNomber.KEY_RED || chipParam4 == mapNomber.KEY_RED || chipParam5 == mapNomber.KEY_RED || chipParam6 == mapNomber.KEY_RED || chipParam7 == mapNomber.KEY_RED || chipParam8 == mapNomber.KEY_RED || chipParam9 == mapNomber.KEY_RED || chipParam10 == mapNomber.KEY_RED || chipParam11 == mapNomber.KEY_RED || chipParam12 == mapNomber.KEY_RED)
			{
				this.keyRedFlag = true;
				this.keyDelete(mapNomber.KEY_RED);
				SE.Play(2);
			}
			if (chipParam == mapNomber.KEY_BLUE || chipParam2 == mapNomber.KEY_BLUE || chipParam3 == mapNomber.KEY_BLUE || chipParam4 == mapNomber.KEY_BLUE || chipParam5 == mapNomber.KEY_BLUE || chipParam6 == mapNomber.KEY_BLUE || chipParam7 == mapNomber.KEY_BLUE || chipParam8 == mapNomber.KEY_BLUE || chipParam9 == mapNomber.KEY_BLUE || chipParam10 == mapNomber.KEY_BLUE || chipParam11 == mapNomber.KEY_BLUE || chipParam12 == mapNomber.KEY_BLUE)
			{
				this.keyBlueFlag = true;
				this.keyDelete(mapNomber.KEY_BLUE);
				SE.Play(2);
			}
			// After a pickup, the lock alpha falls by 3 per call from the 255 that ini sets and
			// reaches 0 after 85 calls. On that call the checks below remove every keyhole of that
			// colour and end the fade.
			if (this.keyRedFlag && this.keyRedCnt > 0)
			{
				this.keyRedCnt -= 3;
				if (this.keyRedCnt < 0)
				{
					this.keyRedCnt = 0;
				}
				STAGE.lockRed = new Color(255, 255, 255, this.keyRedCnt);
			}
			if (this.keyBlueFlag && this.keyBlueCnt > 0)
			{
				this.keyBlueCnt -= 3;
				if (this.keyBlueCnt < 0)
				{
					this.keyBlueCnt = 0;
				}
				STAGE.lockBlue = new Color(255, 255, 255, this.keyBlueCnt);
			}
			if (this.keyRedFlag && this.keyRedCnt <= 0)
			{
				this.keyDelete(mapNomber.KEYHOLL_RED);
				this.keyRedFlag = false;
			}
			if (this.keyBlueFlag && this.keyBlueCnt <= 0)
			{
				this.keyDelete(mapNomber.KEYHOLL_BLUE);
				this.keyBlueFlag = false;
			}

			if (chipParam7 == mapNomber.SWAP_BOX)
			{
				SWITCHBUTTON.swapFlag = true;
			}
			// A character on its own goal sets that goal's switch flag. On the other character's
			// goal it starts a 60-call counter on the Stage, which counts down here on each call.
			if (chipParam7 == mapNomber.GOAL_LIGHT  && No==0)
			{
				SWITCHBUTTON.switchflag1 = true;

			}
			else if (chipParam7 == mapNomber.GOAL_LIGHT && No == 1)
			{
				STAGE.lightGoalCnt = 60;
			}
			if (STAGE.lightGoalCnt > 0)
			{
				STAGE.lightGoalCnt--;
			}
			if (chipParam7 == mapNomber.GOAL_DARK && No == 1)
			{
				SWITCHBUTTON.switchflag2 = true;
			}
			else if (chipParam7 == mapNomber.GOAL_DARK && No == 0)
			{
				STAGE.darkGoalCnt = 60;
			}
			if (STAGE.darkGoalCnt > 0)
			{
				STAGE.darkGoalCnt--;
			}
			// From here only the last decimal digit of each probe counts: the tests below treat 1
			// as blocking and 0 as open, so values 1 and 21 both block.
			chipParam %= 10;
			chipParam2 %= 10;
			chipParam3 %= 10;
			chipParam4 %= 10;
			chipParam5 %= 10;
			chipParam6 %= 10;
			chipParam7 %= 10;
			chipParam8 %= 10;
			chipParam9 %= 10;
			chipParam10 %= 10;
			chipParam11 %= 10;
			chipParam12 %= 10;
			chipParam13 %= 10;

			// Horizontal wall tests apply only while some foot probe sees empty or solid; the snap
			// keeps the hero inside the tile column it started in, its edge 13 from X on that column's
			// first pixel against a left wall and on its last pixel against a right wall.
			if ( chipParam8 <= 1 || chipParam6 <= 1 || chipParam3 <= 1)
			{
				if (chipParam9 == 1 || chipParam == 1 || chipParam10 == 1)
				{
					if (MoveX < 0f)
					{
						PLAYER.PlX = tileX * Define.CHIP_SIZE + (int)chipx;
						MoveX = 0f;
						MoveX = 0f;
					}
				}
				if (chipParam11 == 1 || chipParam4 == 1 || chipParam12 == 1)
				{
					if (MoveX > 0f)
					{
						PLAYER.PlX = tileX * Define.CHIP_SIZE + 31 - (int)chipx;
						MoveX = 0f;
					}
				}
			}
			// A ceiling hit while rising needs the head centre, or a top corner whose side probe
			// just below is open. A corner touching a wall along its side is left to the wall
			// test.
			if ((chipParam7 == 1 || (chipParam4 == 1 && chipParam11 == 0) || (chipParam == 1 && chipParam9 == 0)) && MoveY < 0f)
			{
				if (this.GetChipParam(PLAYER.PlX, PLAYER.PlY - chipy - 1f, STAGE, SE, 999, No) == mapNomber.SPACE && (int)(PLAYER.PlY - chipy) % Define.CHIP_SIZE != 0)
				{
					PLAYER.PlY += Define.CHIP_SIZE - (int)(PLAYER.PlY - chipy) % Define.CHIP_SIZE + 1;
				}
				// Negating turns the upward speed into an equal downward speed for the next call.
				PLAYER.DownSp *= -1f;
			}
			// Landing while falling or resting uses the same corner rule as the ceiling test. The
			// snap runs only when MoveY exceeds one step of gravity, so a character standing
			// still, whose MoveY equals G, is never shifted. The snap adds CHIP_SIZE minus the
			// feet's offset in their tile, which puts the feet on the next tile edge.
			if ((chipParam8 == 1 || (chipParam5 == 1 && chipParam12 == 0) || (chipParam3 == 1 && chipParam10 == 0)) && MoveY >= 0f)
			{
				if (this.GetChipParam(PLAYER.PlX, PLAYER.PlY + chipy + 1f, STAGE, SE, 999, No) == mapNomber.SPACE && MoveY > Define.G && (int)(PLAYER.PlY + chipy) % Define.CHIP_SIZE != 0)
				{
					PLAYER.PlY += Define.CHIP_SIZE - (int)(PLAYER.PlY + chipy) % Define.CHIP_SIZE;
				}
				PLAYER.DownSp = 0f;
				PLAYER.PlJumpFlag = 0;
				MoveY = 0f;
			}
			// While rising with the head centre open, a blocked upper-right side above an open
			// bottom-right corner nudges the character 1 pixel left. The next block mirrors this
			// on the left.
			if (chipParam7 == 0 && chipParam4 == 1 && chipParam11 == 1 && chipParam6 == 0 && MoveY < 0f)
			{
				PLAYER.PlX -= 1f;
			}
			if (chipParam7 == 0 && chipParam == 1 && chipParam9 == 1 && chipParam3 == 0 && MoveY < 0f)
			{
				PLAYER.PlX += 1f;
			}
			// When no foot probe blocks, the character counts as airborne, so walking off a ledge
			// also disables jumping until the next landing.
			if (chipParam8 != 1 && chipParam6 != 1 && chipParam3 != 1)
			{
				PLAYER.PlJumpFlag = 1;
			}
			PLAYER.PlX += MoveX;
			PLAYER.PlY += MoveY;
			return 0;
		}

		/// <summary>
		/// Returns the raw map value at screen point (X, Y) for character charNomber, after two
		/// side effects: a coin there is taken, and a spring seen by the matching probe (bui) sets
		/// jumpDaiFlag and informs STAGE. X and Y are clamped to 0..1023 and 0..767, so points off
		/// screen read the edge tiles.
		/// </summary>
		public int GetChipParam(float X, float Y, Stage STAGE, Se SE, int bui, int charNomber)
		{
			if (X < 0f)
			{
				X = 0f;
			}
			if (X > 1023f)
			{
				X = 1023f;
			}
			if (Y < 0f)
			{
				Y = 0f;
			}
			if (Y > 767f)
			{
				Y = 767f;
			}
			// The map column chipX + scrollTile equals (X + Scroll_Ber) / CHIP_SIZE because
			// scrollOffset is below CHIP_SIZE. For example, with CHIP_SIZE 32, Scroll_Ber 100 and
			// X 60, scrollTile is 3, scrollOffset is 4 and chipX is 2, giving column 5, which is
			// 160 / 32.
			int scrollTile = Game1.Scroll_Ber / Define.CHIP_SIZE;
			int scrollOffset = Game1.Scroll_Ber % Define.CHIP_SIZE;
			int chipX = ((int)X + scrollOffset) / Define.CHIP_SIZE;
			int chipY = (int)Y / Define.CHIP_SIZE;
			// The coin is cleared from the shared map, so the first probe to reach it collects it
			// and later probes on the same call read the cleared cell.
			if (Stage.MAP_DATA[chipY, chipX + scrollTile] == mapNomber.COIN)
			{
				Stage.MAP_DATA[chipY, chipX + scrollTile] = mapNomber.SPACE;
				timer.coin++;
				SE.Play(5, 1f, this.panSet(X));
			}
			int chip = Stage.MAP_DATA[chipY, chipX + scrollTile];
			// Values 102 and 103 count as springs only for the tests below. The return reads the
			// map again, so callers still get 102 or 103.
			if (chip == 102)
			{
				chip = mapNomber.SPRING_TATE;
			}
			if (chip == 103)
			{
				chip = mapNomber.SPRING_YOKO;
			}
			// Only the bottom-centre probe fires a vertical spring.
			if (chip == mapNomber.SPRING_TATE && bui == 8)
			{
				this.jumpDaiFlag = 1;
				STAGE.jumpDaiSet(chipX + scrollTile, chipY, 2);
			}
			else if (chip == mapNomber.SPRING_YOKO && (bui == 5 || bui == 11 || bui == 12))
			{
				this.jumpDaiFlag = 2;
				STAGE.jumpDaiSet(chipX + scrollTile, chipY, 3);
			}
			else if (chip == mapNomber.SPRING_YOKO && (bui == 2 || bui == 9 || bui == 10))
			{
				this.jumpDaiFlag = 3;
				STAGE.jumpDaiSet(chipX + scrollTile, chipY, 4);
			}
			// Each character passes through one kind of platform: character 0 reads LIGHT_RIDE as
			// SPACE and character 1 reads DARK_RIDE as SPACE.
			if (chip == mapNomber.LIGHT_RIDE && charNomber == 0)
			{
				return mapNomber.SPACE;
			}
			if (chip == mapNomber.DARK_RIDE && charNomber == 1)
			{
				return mapNomber.SPACE;
			}
			return Stage.MAP_DATA[chipY, chipX + scrollTile];
		}

		/// <summary>
		/// Replaces every cell equal to a with SPACE across the whole CHIP_Y by CHIP_X map, not
		/// only the visible part.
		/// </summary>
		public void keyDelete(int a)
		{
			for (int i = 0; i < Define.CHIP_Y; i++)
			{
				for (int j = 0; j < Define.CHIP_X; j++)
				{
					if (Stage.MAP_DATA[i, j] == a)
					{
						Stage.MAP_DATA[i, j] = mapNomber.SPACE;
					}
				}
			}
		}

		/// <summary>
		/// Resets per-stage state: the key fades go back to 255 with opaque lock colours, along
		/// with the 100 kibako slots on STAGE (whose arrays must hold at least 100 entries), the
		/// goal counters, and the character's speed, jump and animation values. Position, lightSpin
		/// and the swap values are left as they are.
		/// </summary>
		public void ini(player PLAYER, Stage STAGE)
		{
			this.blackPouseFlag = false;
			this.blackPouseCnt = 0;
			STAGE.onoFlag = false;
			STAGE.onoX = 0;
			STAGE.onoY = 0;
			for (int i = 0; i < 100; i++)
			{
				STAGE.kibakoX[i] = 0;
				STAGE.kibakoY[i] = 0;
				STAGE.kibakoVY[i] = 0;
				STAGE.kibakoFlag[i] = 0;
			}
			STAGE.kibakocnt = 0;
			STAGE.lightGoalCnt = 0;
			STAGE.darkGoalCnt = 0;
			this.keyRedCnt = 255;
			this.keyBlueCnt = 255;
			this.keyRedFlag = false;
			this.keyBlueFlag = false;
			STAGE.lockRed = new Color(255, 255, 255, 255);
			STAGE.lockBlue = new Color(255, 255, 255, 255);
			PLAYER.DownSp = 0f;
			PLAYER.PlJumpFlag = 0;
			PLAYER.muki = 0;
			PLAYER.arukiflag = 0;
			PLAYER.jumpanime = 0;
			PLAYER.JikiAnime = 3f;
			PLAYER.jumpdaiMove = 0f;
		}

		/// <summary>
		/// The fourteen frames fill JikiImg in order, matching the 0 to 13 range that update keeps
		/// JikiAnime in.
		/// </summary>
		public void Load(ContentManager Content)
		{
			this.lightgokouImg = Content.Load<Texture2D>("lightgokou");
			this.darkgokouImg = Content.Load<Texture2D>("darkgokou");
			this.JikiImg[0] = Content.Load<Texture2D>("kagu_wark1");
			this.JikiImg[1] = Content.Load<Texture2D>("kagu_wark2");
			this.JikiImg[2] = Content.Load<Texture2D>("kagu_wark3");
			this.JikiImg[3] = Content.Load<Texture2D>("kagu_wark4");
			this.JikiImg[4] = Content.Load<Texture2D>("kagu_wark5");
			this.JikiImg[5] = Content.Load<Texture2D>("kagu_wark6");
			this.JikiImg[6] = Content.Load<Texture2D>("kagu_wark7");
			this.JikiImg[7] = Content.Load<Texture2D>("kagu_wark8");
			this.JikiImg[8] = Content.Load<Texture2D>("kagu_wark9");
			this.JikiImg[9] = Content.Load<Texture2D>("kagu_wark10");
			this.JikiImg[10] = Content.Load<Texture2D>("kagu_wark11");
			this.JikiImg[11] = Content.Load<Texture2D>("kagu_wark12");
			this.JikiImg[12] = Content.Load<Texture2D>("kagu_wark13");
			this.JikiImg[13] = Content.Load<Texture2D>("kagu_wark14");
		}

		/// <summary>
		/// Draws the aura and sprite for character No. During SWAP_MAIN it also advances the swap
		/// animation, so each call changes state as well as drawing.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch, player PLAYER, Color COLOR, int No)
		{
			if (Game1.mainstep != stepNomber.SWAP_MAIN)
			{
				if (No == 0)
				{
					// Only character 0 advances the spin, by 4 degrees per call, wrapping past 360
					// to 0. Character 1 uses lightSpin as it stands.
					this.lightSpin += 4;
					if (this.lightSpin > 360)
					{
						this.lightSpin = 0;
					}
					// The texture turns about its pixel (60, 60), placed 6 right of and 4 above
					// the character's centre and tinted red at alpha 200.
					spriteBatch.Draw(this.lightgokouImg, new Vector2(PLAYER.PlX + 6f, PLAYER.PlY - 4f), null, new Color(255, 0, 0, 200), MathHelper.ToRadians(this.lightSpin), new Vector2(60f, 60f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				if (No == 1)
				{
					spriteBatch.Draw(this.darkgokouImg, new Vector2(PLAYER.PlX + 6f, PLAYER.PlY - 4f), null, Color.White, MathHelper.ToRadians(this.lightSpin), new Vector2(60f, 60f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
			}
			// The sprite is hidden while SpinR is 61, the stage in which the orbs travel.
			if (this.SpinR != 61)
			{
				// muki is 1 after left input, and that mirrors the sprite.
				if (PLAYER.muki == 0)
				{
					spriteBatch.Draw(this.JikiImg[(int)PLAYER.JikiAnime], new Vector2(PLAYER.PlX - 24f, PLAYER.PlY - 42f), null, COLOR, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				else
				{
					spriteBatch.Draw(this.JikiImg[(int)PLAYER.JikiAnime], new Vector2(PLAYER.PlX - 24f, PLAYER.PlY - 42f), null, COLOR, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.FlipHorizontally, 0f);
				}
			}
			if (Game1.mainstep == stepNomber.SWAP_MAIN)
			{
				if (No == 0)
				{
					this.SpinSwap += 20;
					if (this.SpinSwap > 360)
					{
						this.SpinSwap = 0;
					}
					// SpinR starts at 200 from Swapini and drops by 3 per call, so the rotation
					// origin shrinks and the aura spirals inward. After 47 calls it reaches 59 and
					// is held at 61.
					this.SpinR -= 3;
					if (this.SpinR <= 60)
					{
						this.SpinR = 61;
					}
					if (this.SpinR == 61)
					{
						// While SpinR is held at 61, the light orb steps swapLonger / swapSpeed
						// along swapkakudo1 on each call. Once swapCnt passes swapSpeed + 1 (the
						// 32nd call with swapSpeed 30), SpinR becomes 62 and mainstep moves to
						// SWAP_CHANGE.
						this.swapCnt++;
						if (this.swapCnt > this.swapSpeed + 1f)
						{
							this.SpinR = 62;
							Game1.mainstep = stepNomber.SWAP_CHANGE;
						}
						this.swapLightX += (float)Math.Cos(MathHelper.ToRadians((int)this.swapkakudo1)) * this.swapLonger / this.swapSpeed;
						this.swapLightY += (float)Math.Sin(MathHelper.ToRadians((int)this.swapkakudo1)) * this.swapLonger / this.swapSpeed;
					}
					spriteBatch.Draw(this.lightgokouImg, new Vector2((int)this.swapLightX, (int)this.swapLightY), null, new Color(255, 0, 0, 200), MathHelper.ToRadians(this.SpinSwap), new Vector2(this.SpinR, this.SpinR), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				if (No == 1)
				{
					// The dark orb moves only while SpinR is 61, which only the No 0 branch sets,
					// and it steps the same distance along the opposite angle.
					if (this.SpinR == 61)
					{
						this.swapDarkX += (float)Math.Cos(MathHelper.ToRadians((int)this.swapkakudo2)) * this.swapLonger / this.swapSpeed;
						this.swapDarkY += (float)Math.Sin(MathHelper.ToRadians((int)this.swapkakudo2)) * this.swapLonger / this.swapSpeed;
					}
					spriteBatch.Draw(this.darkgokouImg, new Vector2((int)this.swapDarkX, (int)this.swapDarkY), null, Color.White, MathHelper.ToRadians(this.SpinSwap), new Vector2(this.SpinR, this.SpinR), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
			}
		}

        /// <summary>
        /// While blackPouseFlag is set, draws the black image scaled by 1.28 with alpha
        /// blackPouseCnt. Neither value changes here; ini clears both.
        /// </summary>
        public void blackPouse(SpriteBatch spriteBatch, Clear CLEAR)
        {
            if (this.blackPouseFlag)
            {
                this.blackPouseColor = new Color(255, 255, 255, this.blackPouseCnt);
                spriteBatch.Draw(CLEAR.blackBackImg, new Vector2(0f, 0f), null, this.blackPouseColor, 0f, new Vector2(0f, 0f), new Vector2(1.28f, 1.28f), SpriteEffects.None, 0f);
            }
        }

		/// <summary>
		/// Places both orbs on the characters' aura positions, aims each at the other, and restarts
		/// the spin, overlay and step counters that Draw uses in SWAP_MAIN. For example, a
		/// character at (100, 200) and player2 at (400, 600) give swapkakudo1 of about 53.13,
		/// swapkakudo2 of about -126.87 and swapLonger of 400, so each step is about 13.3.
		/// </summary>
		public void Swapini(player PLAYER, player2 PLAYER2)
		{
			this.swapLightX = PLAYER.PlX + 6f;
			this.swapLightY = PLAYER.PlY - 4f;
			this.swapDarkX = PLAYER2.PlX + 6f;
			this.swapDarkY = PLAYER2.PlY - 4f;
			this.swapCnt = 0;
			// The angles come from truncated integer positions. Atan2 gives radians, and they are
			// turned into degrees here because Draw converts them back with MathHelper.ToRadians
			// after truncating them to int.
			this.swapkakudo1 = Math.Atan2((int)PLAYER2.PlY - (int)PLAYER.PlY, (int)PLAYER2.PlX - (int)PLAYER.PlX);
			this.swapkakudo2 = Math.Atan2((int)PLAYER.PlY - (int)PLAYER2.PlY, (int)PLAYER.PlX - (int)PLAYER2.PlX);
			this.swapkakudo1 = this.swapkakudo1 * 180.0 / Define.PI;
			this.swapkakudo2 = this.swapkakudo2 * 180.0 / Define.PI;
			int distanceX = Math.Abs((int)PLAYER2.PlX - (int)PLAYER.PlX);
			int distanceY = Math.Abs((int)PLAYER2.PlY - (int)PLAYER.PlY);
			if (distanceX >= distanceY)
			{
				this.swapLonger = distanceX;
			}
			else
			{
				this.swapLonger = distanceY;
			}
			this.swapblackLevel = 0;
			this.SpinSwap = 0;
			this.SpinR = 200;
		}

		/// <summary>
		/// During SWAP_MAIN the overlay darkens by 8 per call and is capped at 235 after 30 calls.
		/// In any other step it lightens by 5 per call and, on reaching 0 (47 calls from 235), sets
		/// mainstep to HONPEN_MAIN.
		/// </summary>
		public void blackSwap(SpriteBatch spriteBatch, Clear CLEAR)
		{
			if (Game1.mainstep == stepNomber.SWAP_MAIN)
			{
				this.swapblackLevel += 8;
				if (this.swapblackLevel >= 235)
				{
					this.swapblackLevel = 235;
				}
			}
			else
			{
				this.swapblackLevel -= 5;
				if (this.swapblackLevel <= 0)
				{
					this.swapblackLevel = 0;
					Game1.mainstep = stepNomber.HONPEN_MAIN;
				}
			}
			this.blackPouseColor = new Color(255, 255, 255, this.swapblackLevel);
			spriteBatch.Draw(CLEAR.blackBackImg, new Vector2(0f, 0f), null, this.blackPouseColor, 0f, new Vector2(0f, 0f), new Vector2(1.28f, 1.28f), SpriteEffects.None, 0f);
		}

		/// <summary>
		/// Maps screen X to a stereo pan around the centre at 512: X 0 gives -1, 512 gives 0 and
		/// 1023 gives about 0.998.
		/// </summary>
		public float panSet(float X)
		{
			X = ((int)X - 512) / 512f;
			return X;
		}

		public Texture2D lightgokouImg;
		public Texture2D darkgokouImg;
		public int lightSpin;
		public Texture2D[] JikiImg = new Texture2D[14];
		/// <summary>
		/// The values are 0 for none, 1 for a vertical spring, 2 for a push left and 3 for a push
		/// right. GetChipParam sets it during a single CharMove call.
		/// </summary>
		private int jumpDaiFlag;
		private int SpinSwap;
		/// <summary>
		/// This is the rotation origin of the swap orbs; 61 marks the travel stage and 62 its end.
		/// </summary>
		private int SpinR;
		public bool blackPouseFlag;
		public int blackPouseCnt;
		private Color blackPouseColor = new Color(255, 255, 255, 255);
		private int swapblackLevel;
		private double swapLightX;
		private double swapLightY;
		private double swapDarkX;
		private double swapDarkY;
		public double swapkakudo1;
		public double swapkakudo2;
		private int swapCnt;
		/// <summary>
		/// This is the larger axis gap between the characters, covered over swapSpeed steps.
		/// </summary>
		private float swapLonger;
		private float swapSpeed = 30f;
		/// <summary>
		/// Lock alpha for the fade after a key pickup, running from 255 down to 0.
		/// </summary>
		public int keyRedCnt;
		public int keyBlueCnt;
		public bool keyRedFlag;
		public bool keyBlueFlag;
	}
}
