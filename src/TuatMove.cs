/*
 * Runs ten looping, scripted demonstration scenes, chosen by guideNo, in which two figures walk,
 * jump and trade places beside scene-specific tiles and captions. Each frame, upDate advances the
 * scene's moveN state machine. That method moves the two figures through the shared two-element
 * arrays and switches guideOnlyFlag entries on and off. draw then renders those entries through
 * the matching tuatDrawN, adds the common overlay and draws both figures on top. guideCnt counts
 * frames inside the current guidestep and is zeroed at most step changes; setting guidestep back
 * to 0 makes the next moveN call reinitialize the scene, so every scene repeats. guideLoad must
 * run for the current guideNo before draw, which reads the textures it stores, and draw itself
 * changes state by wrapping animation values and advancing rotation counters.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
namespace Solronor
{
	internal class TuatMove
	{
		/// <summary>
		/// Runs one frame of the scene picked by guideNo; any value outside 1 to 10 leaves all
		/// state untouched. Every timing in the moveN methods counts calls, so this must be called
		/// exactly once per frame.
		/// </summary>
		public void upDate()
		{
			switch (this.guideNo)
			{
			case 1:
				this.move1();
				break;
			default:
				return;
			case 2:
				this.move2();
				return;
			case 3:
				this.move3();
				return;
			case 4:
				this.move4();
				return;
			case 5:
				this.move5();
				return;
			case 6:
				this.move6();
				return;
			case 7:
				this.move7();
				return;
			case 8:
				this.move8();
				return;
			case 9:
				this.move9();
				return;
			case 10:
				this.move10();
				break;
			}
		}
		/// <summary>
		/// Scene 1 script. guideCnt is incremented before anything else, then the current step does
		/// its work, and the step ends once guideCnt passes its threshold. Both figures move in
		/// lockstep through these stages: walk right, pause, walk left, pause, two full jumps, a
		/// tile change, another walk and a short jump, a height reset and a final short jump, then
		/// a restart.
		/// </summary>
		public void move1()
		{
			this.guideCnt++;
			// Step 0 reinitializes and hands over to step 101 within the same call, so step 101
			// first runs with guideCnt at 0 and lasts 51 frames.
			if (this.guidestep == 0)
			{
				this.sosaZColor = new Color(255, 255, 255, 110);
				// All seven flags are cleared because tuatDraw1 checks every one of them.
				for (int i = 0; i < 7; i++)
				{
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 240f;
				this.guideX[1] = 440f;
				this.guideY[0] = 240f;
				this.guideY[1] = 240f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 4f;
				this.guideanime[1] = 4f;
				this.guideCnt = 0;
				this.sosaRL = 0;
				this.guidestep = 101;
			}
			switch (this.guidestep)
			{
			case 101:
				if (this.guideCnt > 50)
				{
					this.guideCnt = 0;
					this.guidestep = 1;
				}
				break;
			// Walks right 3 px per frame for 101 frames (guideCnt 1 to 101), moving X from 240 and
			// 440 to 543 and 743. guideanime climbs 0.4 per frame and draw wraps it back to 0 once
			// it passes 14.
			case 1:
				this.guideOnlyFlag[3] = true;
				this.sosaRL = 2;
				this.guideanime[0] += 0.4f;
				this.guideanime[1] += 0.4f;
				this.guideX[0] += 3f;
				this.guideX[1] += 3f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				if (this.guideCnt > 100)
				{
					this.guideCnt = 0;
					this.guidestep = 105;
				}
				break;
			case 105:
				this.guideanime[0] = 4f;
				this.guideanime[1] = 4f;
				this.sosaRL = 0;
				if (this.guideCnt > 30)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			// Walks left 3 px for 81 frames, 243 px in all, leaving the figures at 300 and 500.
			case 2:
				this.sosaRL = 1;
				this.guideanime[0] += 0.4f;
				this.guideanime[1] += 0.4f;
				this.guideX[0] -= 3f;
				this.guideX[1] -= 3f;
				this.guideMuki[0] = 1;
				this.guideMuki[1] = 1;
				if (this.guideCnt > 80)
				{
					this.guideCnt = 0;
					this.guidestep = 205;
				}
				break;
			case 205:
				this.guideanime[0] = 4f;
				this.guideanime[1] = 4f;
				this.sosaRL = 0;
				if (this.guideCnt > 30)
				{
					this.guideCnt = 0;
					this.guidestep = 3;
				}
				break;
			// Launch frame: sets the upward speed and moves on without zeroing guideCnt, so the
			// flight step that follows starts counting at 2.
			case 3:
				this.guideVY[0] = -12.599999f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 4;
				break;
			// Flight, with 0.6 added to the speed each frame. The step lasts 41 frames (guideCnt 2
			// to 42), in which the speeds run from -12.0 to 12.0 and sum to zero. Both figures
			// therefore return to the Y they jumped from, and the speed is 0 at the top on the
			// 21st frame.
			case 4:
				this.sosaZColor = new Color(255, 255, 255, 255);
				this.guideanime[0] = 13f;
				this.guideanime[1] = 13f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				// Within this step the speed climbs no higher than 12.0, so the cap at 14 does not
				// come into play.
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				this.guideY[1] += this.guideVY[1];
				if (this.guideCnt > 41)
				{
					this.guideCnt = 0;
					this.guidestep = 401;
				}
				break;
			// Holds after landing, with the faint Z tint and frame 4, for 41 frames.
			case 401:
				this.sosaZColor = new Color(255, 255, 255, 110);
				this.guideanime[0] = 4f;
				this.guideanime[1] = 4f;
				if (this.guideCnt > 40)
				{
					this.guideCnt = 0;
					this.guidestep = 402;
				}
				break;
			case 402:
				this.guideVY[0] = -12.599999f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 403;
				break;
			// Same 41-frame flight as step 4, again ending at the take-off height.
			case 403:
				this.sosaZColor = new Color(255, 255, 255, 255);
				this.guideanime[0] = 13f;
				this.guideanime[1] = 13f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				this.guideY[1] += this.guideVY[1];
				if (this.guideCnt > 41)
				{
					this.guideCnt = 0;
					this.guidestep = 404;
				}
				break;
			case 404:
				this.sosaZColor = new Color(255, 255, 255, 110);
				this.guideanime[0] = 4f;
				this.guideanime[1] = 4f;
				if (this.guideCnt > 50)
				{
					this.guideCnt = 0;
					this.guidestep = 5;
				}
				break;
			// Shows the tiles under flags 1 and 2 and hides the image under flag 3.
			case 5:
				this.guideOnlyFlag[1] = true;
				this.guideOnlyFlag[2] = true;
				this.guideOnlyFlag[3] = false;
				if (this.guideCnt > 60)
				{
					this.guideCnt = 0;
					this.guidestep = 6;
				}
				break;
			case 6:
				this.guideOnlyFlag[4] = true;
				if (this.guideCnt > 60)
				{
					this.guideCnt = 0;
					this.guidestep = 7;
				}
				break;
			// Walks right 3 px for 43 frames, 129 px, to X 429 and 629.
			case 7:
				this.sosaRL = 2;
				this.guideanime[0] += 0.4f;
				this.guideanime[1] += 0.4f;
				this.guideX[0] += 3f;
				this.guideX[1] += 3f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				if (this.guideCnt > 42)
				{
					this.guideCnt = 0;
					this.guidestep = 8;
				}
				break;
			case 8:
				this.sosaRL = 0;
				this.guideanime[0] = 4f;
				this.guideanime[1] = 4f;
				if (this.guideCnt > 60)
				{
					this.guideCnt = 0;
					this.guidestep = 9;
				}
				break;
			case 9:
				this.guideVY[0] = -12.599999f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 10;
				break;
			// Short flight of 9 frames (guideCnt 2 to 10). The speeds -12.0 through -7.2 add up to
			// -86.4, so the figures stop about 86 px above 240. No step moves them again until
			// step 12.
			case 10:
				this.sosaZColor = new Color(255, 255, 255, 255);
				this.guideanime[0] = 13f;
				this.guideanime[1] = 13f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				this.guideY[1] += this.guideVY[1];
				if (this.guideCnt > 9)
				{
					this.guideCnt = 0;
					this.guidestep = 11;
				}
				break;
			case 11:
				this.guideOnlyFlag[4] = false;
				this.guideOnlyFlag[5] = true;
				if (this.guideCnt > 160)
				{
					this.guideCnt = 0;
					this.guidestep = 12;
				}
				break;
			// Places the figures directly, with figure 1 at 208 rather than 240, and shows the
			// tile under flag 0. This step lasts one frame and leaves guideCnt running.
			case 12:
				this.sosaZColor = new Color(255, 255, 255, 110);
				this.guideOnlyFlag[5] = false;
				this.guideOnlyFlag[0] = true;
				this.guideY[0] = 240f;
				this.guideY[1] = 208f;
				this.guideanime[0] = 4f;
				this.guideanime[1] = 4f;
				this.guidestep = 13;
				break;
			case 13:
				if (this.guideCnt > 60)
				{
					this.guideCnt = 0;
					this.guidestep = 14;
				}
				break;
			case 14:
				this.guideVY[0] = -12.599999f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 15;
				break;
			// Five frames of flight (speeds -12.0 to -9.6, summing to -54) lift figure 0 to 186
			// and figure 1 to 154, where they stay until the restart.
			case 15:
				this.sosaZColor = new Color(255, 255, 255, 255);
				this.guideanime[0] = 13f;
				this.guideanime[1] = 13f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				this.guideY[1] += this.guideVY[1];
				if (this.guideCnt > 5)
				{
					this.guideCnt = 0;
					this.guidestep = 16;
				}
				break;
			// Shows the last image for 141 frames, after which step 0 restarts scene 1.
			case 16:
				this.guideOnlyFlag[6] = true;
				if (this.guideCnt > 140)
				{
					this.guideCnt = 0;
					this.guidestep = 0;
				}
				break;
			}
		}
		/// <summary>
		/// Scene 2 script: both figures walk right together, then only figure 1 carries on while
		/// the two images in tuatDraw2 appear, and the scene restarts.
		/// </summary>
		public void move2()
		{
			this.guideCnt++;
			// Step 1 runs in the same call as initialization, so it covers guideCnt 0 to 98. Those
			// 99 frames at 2 px move the figures from 140 and 440 to 338 and 638.
			if (this.guidestep == 0)
			{
				// tuatDraw2 reads only flags 1 and 2, both within the three cleared here.
				for (int i = 0; i < 3; i++)
				{
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 140f;
				this.guideX[1] = 440f;
				this.guideY[0] = 240f;
				this.guideY[1] = 240f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 0f;
				this.guideanime[0] = 0f;
				this.guideCnt = 0;
				this.sosaRL = 2;
				this.guidestep = 1;
			}
			switch (this.guidestep)
			{
			case 1:
				this.guideOnlyFlag[0] = true;
				this.guideanime[0] += 0.4f;
				this.guideanime[1] += 0.4f;
				this.guideX[0] += 2f;
				this.guideX[1] += 2f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				if (this.guideCnt > 98)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			// Figure 1 keeps walking 2 px for 101 frames, reaching 840. tuatDraw2 draws
			// guideOnlyImg[2] at guideX[1], so that image travels with it.
			case 2:
				this.guideOnlyFlag[1] = true;
				this.guideOnlyFlag[2] = true;
				this.guideanime[0] += 0.4f;
				this.guideanime[1] += 0.4f;
				this.guideX[1] += 2f;
				if (this.guideCnt > 100)
				{
					this.guideCnt = 0;
					this.guidestep = 3;
				}
				break;
			// One-frame step that sends the scene straight back to reinitialization.
			case 3:
				this.guideCnt = 0;
				this.guidestep = 0;
				break;
			}
		}
		/// <summary>
		/// Scene 3 script: after a pause both figures jump straight up and stay raised while more
		/// tiles appear, then they slide apart horizontally and a final image is shown.
		/// </summary>
		public void move3()
		{
			this.guideCnt++;
			if (this.guidestep == 0)
			{
				this.sosaZColor = new Color(255, 255, 255, 110);
				for (int i = 0; i < 7; i++)
				{
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 590f;
				this.guideX[1] = 390f;
				this.guideY[0] = 240f;
				this.guideY[1] = 240f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 4f;
				this.guideanime[1] = 4f;
				this.guideCnt = 0;
				this.sosaRL = 0;
				this.guideOnlyFlag[0] = true;
				this.guideOnlyFlag[1] = true;
				this.guideOnlyFlag[3] = true;
				this.guidestep = 1;
			}
			switch (this.guidestep)
			{
			case 1:
				if (this.guideCnt > 50)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			case 2:
				this.guideVY[0] = -12.599999f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 3;
				break;
			// Nine flight frames (guideCnt 2 to 10) lift both figures 86.4 px, and nothing brings
			// them down again before the restart.
			case 3:
				this.sosaZColor = new Color(255, 255, 255, 255);
				this.guideanime[0] = 13f;
				this.guideanime[1] = 13f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				this.guideY[1] += this.guideVY[1];
				if (this.guideCnt > 9)
				{
					this.guideCnt = 0;
					this.guidestep = 4;
				}
				break;
			case 4:
				this.guideOnlyFlag[2] = true;
				if (this.guideCnt > 120)
				{
					this.guideCnt = 0;
					this.guidestep = 5;
				}
				break;
			// Alpha 100 dims the Z overlay while figure 0 moves left and figure 1 moves right,
			// each by 2 px per frame for 101 frames, 202 px in all.
			case 5:
				this.sosaZColor = new Color(255, 255, 255, 100);
				this.guideOnlyFlag[2] = false;
				this.guideX[0] -= 2f;
				this.guideX[1] += 2f;
				if (this.guideCnt > 100)
				{
					this.guideCnt = 0;
					this.guidestep = 6;
				}
				break;
			case 6:
				this.guideOnlyFlag[4] = true;
				if (this.guideCnt > 100)
				{
					this.guideCnt = 0;
					this.guidestep = 0;
				}
				break;
			}
		}
		/// <summary>
		/// Scene 4 script, acted out by figure 0 alone while figure 1 is held at 1040, 1040. Figure
		/// 0 walks right, animates in place, walks back left, stands while the grid drawn by
		/// tuatDraw4 fades out, then walks right again.
		/// </summary>
		public void move4()
		{
			this.guideCnt++;
			if (this.guidestep == 0)
			{
				for (int i = 0; i < 3; i++)
				{
					this.guideOnlyColor[i] = new Color(255, 255, 255);
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 340f;
				this.guideX[1] = 1040f;
				this.guideY[0] = 240f;
				this.guideY[1] = 1040f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 0f;
				this.guideanime[0] = 0f;
				this.guideCnt = 0;
				this.sosaRL = 2;
				this.guideOnlyFlag[0] = true;
				this.guideOnlyFlag[1] = true;
				this.guidestep = 1;
			}
			switch (this.guidestep)
			{
			// Runs 69 frames (guideCnt 0 to 68, starting in the initializing call) at 3 px, taking
			// figure 0 from 340 to 547.
			case 1:
				this.guideOnlyFlag[0] = true;
				this.guideOnlyFlag[1] = true;
				this.guideanime[0] += 0.4f;
				this.guideX[0] += 3f;
				this.guideMuki[0] = 0;
				if (this.guideCnt > 68)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			case 2:
				this.guideanime[0] += 0.4f;
				if (this.guideCnt > 60)
				{
					this.guideCnt = 0;
					this.guidestep = 3;
				}
				break;
			// Walks left 3 px for 101 frames, back to 244; sosaRL 1 makes draw show
			// sosaGuideImg[1] unflipped.
			case 3:
				this.sosaRL = 1;
				this.guideanime[0] += 0.4f;
				this.guideX[0] -= 3f;
				this.guideMuki[0] = 1;
				if (this.guideCnt > 100)
				{
					this.guideCnt = 0;
					this.guidestep = 4;
				}
				break;
			case 4:
			{
				this.sosaRL = 0;
				this.guideOnlyFlag[0] = false;
				this.guideanime[0] = 4f;
				// Fades the grid's tint from 252 at guideCnt 1, falling 3 per frame, to 0 at
				// guideCnt 85. The clamp holds the later frames at 0, so the byte cast never
				// receives a negative value.
				int alpha = 255 - this.guideCnt * 3;
				if (alpha <= 0)
				{
					alpha = 0;
				}
				this.guideOnlyColor[1] = new Color(255, 255, 255, (int)(byte)alpha);
				if (this.guideCnt > 90)
				{
					this.guideCnt = 0;
					this.guidestep = 5;
				}
				break;
			}
			// After the fade, figure 0 walks right for 181 frames before the restart.
			case 5:
				this.sosaRL = 2;
				this.guideOnlyFlag[0] = false;
				this.guideanime[0] += 0.4f;
				this.guideX[0] += 3f;
				this.guideMuki[0] = 0;
				if (this.guideCnt > 180)
				{
					this.guideCnt = 0;
					this.guidestep = 0;
				}
				break;
			}
		}
		/// <summary>
		/// Scene 5 script for figure 0: a jump drifting right, a higher second jump, a pause while
		/// a tile changes, a walk, and a slide back left that slows to a stop. Figure 1 stays at
		/// 1040, 1040; its speed changes but its position never does.
		/// </summary>
		public void move5()
		{
			this.guideCnt++;
			if (this.guidestep == 0)
			{
				for (int i = 0; i < 3; i++)
				{
					this.guideOnlyColor[i] = new Color(255, 255, 255);
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 250f;
				this.guideX[1] = 1040f;
				this.guideY[0] = 240f;
				this.guideY[1] = 1040f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 4f;
				this.guideanime[1] = 0f;
				this.guideCnt = 0;
				this.sosaRL = 0;
				this.guideOnlyFlag[0] = true;
				this.guideOnlyFlag[1] = false;
				this.guideOnlyFlag[2] = true;
				this.guidestep = 1;
			}
			switch (this.guidestep)
			{
			case 1:
				if (this.guideCnt > 40)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			case 2:
				this.guideVY[0] = -12.599999f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 3;
				break;
			// Flight plus 3 px right per frame for 39 frames (guideCnt 2 to 40). X gains 117, and
			// the speeds -12.0 to 10.8 sum to -23.4, so figure 0 ends 23.4 px above its take-off
			// height.
			case 3:
				this.sosaZColor = new Color(255, 255, 255, 255);
				this.sosaRL = 2;
				this.guideanime[0] = 13f;
				this.guideX[0] += 3f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				if (this.guideCnt > 39)
				{
					this.guideCnt = 0;
					this.guidestep = 4;
				}
				break;
			// The stronger launch speed of -22.4 applies to figure 0 only.
			case 4:
				this.guideVY[0] = -22.4f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 5;
				break;
			// Starting from -22.4, the speed reaches the cap on the 61st frame (-22.4 + 0.6 × 61 =
			// 14.2, clamped to 14). From then to the 79th frame figure 0 falls a constant 14 px
			// per frame, while X drifts 2 px per frame throughout.
			case 5:
				this.sosaZColor = new Color(255, 255, 255, 110);
				this.guideanime[0] = 13f;
				this.guideX[0] += 2f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				if (this.guideCnt > 79)
				{
					this.guideCnt = 0;
					this.guidestep = 6;
				}
				break;
			case 6:
				this.sosaRL = 0;
				this.guideanime[0] = 4f;
				if (this.guideCnt > 80)
				{
					this.guideCnt = 0;
					this.guidestep = 7;
				}
				break;
			// Hides tile 0 and shows its rotated copy under flag 1. From this step on, tuatDraw5
			// also draws guideOnlyImg[2] at its second position.
			case 7:
				this.guideOnlyFlag[0] = false;
				this.guideOnlyFlag[1] = true;
				if (this.guideCnt > 80)
				{
					this.guideCnt = 0;
					this.guidestep = 8;
				}
				break;
			case 8:
				this.sosaRL = 2;
				this.guideanime[0] += 0.4f;
				this.guideX[0] += 3f;
				if (this.guideCnt > 40)
				{
					this.guideCnt = 0;
					this.guidestep = 9;
				}
				break;
			// Gives figure 0 a speed of 25, applied leftward in step 10, and moves on at once.
			case 9:
				this.guideVY[0] = 25f;
				this.guideanime[0] = 4f;
				this.guidestep = 10;
				break;
			// The speed is reduced before it is applied, so the moves are 24, 23, … 1 px and then
			// 0. That is 300 px over the first 24 frames, after which figure 0 stands still until
			// guideCnt passes 100.
			case 10:
				this.sosaRL = 0;
				this.guideVY[0] -= 1f;
				if (this.guideVY[0] < 0f)
				{
					this.guideVY[0] = 0f;
				}
				this.guideX[0] -= this.guideVY[0];
				if (this.guideCnt > 100)
				{
					this.guideCnt = 0;
					this.guidestep = 0;
				}
				break;
			}
		}
		/// <summary>
		/// Scene 6 script: figure 0 moves left 3 px for 121 frames (640 to 277) on a fixed frame,
		/// then walks right 2 px for 181 frames (to 639) before restarting. Figure 1 is held at
		/// 1040, 1040.
		/// </summary>
		public void move6()
		{
			this.guideCnt++;
			if (this.guidestep == 0)
			{
				for (int i = 0; i < 3; i++)
				{
					this.guideOnlyColor[i] = new Color(255, 255, 255);
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 640f;
				this.guideX[1] = 1040f;
				this.guideY[0] = 240f;
				this.guideY[1] = 1040f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 0f;
				this.guideanime[0] = 0f;
				this.guideCnt = 0;
				this.sosaRL = 0;
				this.guideOnlyFlag[0] = true;
				this.guideOnlyFlag[1] = true;
				this.guidestep = 1;
			}
			switch (this.guidestep)
			{
			case 1:
				this.guideanime[0] = 4f;
				this.guideX[0] -= 3f;
				this.guideMuki[0] = 0;
				if (this.guideCnt > 120)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			case 2:
				this.sosaRL = 2;
				this.guideanime[0] += 0.4f;
				this.guideX[0] += 2f;
				if (this.guideCnt > 180)
				{
					this.guideCnt = 0;
					this.guidestep = 0;
				}
				break;
			}
		}
		/// <summary>
		/// Scene 7 script: both figures jump, and two glows drawn at swapX and swapY spin in from a
		/// wide orbit. The glows then glide to each other's figure, and finally the figures trade
		/// positions and speeds. For guideNo 7, draw skips its usual glows and tuatDraw7 draws them
		/// at the swap positions instead.
		/// </summary>
		public void move7()
		{
			this.guideCnt++;
			// SpinR 61 keeps the figures visible, and swapX and swapY start on the figures.
			if (this.guidestep == 0)
			{
				this.SpinSwap = 0;
				this.SpinR = 61;
				this.sosaZColor = new Color(255, 255, 255, 110);
				for (int i = 0; i < 3; i++)
				{
					this.guideOnlyColor[i] = new Color(255, 255, 255);
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 370f;
				this.guideX[1] = 520f;
				this.guideY[0] = 300f;
				this.guideY[1] = 300f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 0;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 4f;
				this.guideanime[1] = 4f;
				this.guideCnt = 0;
				this.sosaRL = 0;
				this.swapX[0] = this.guideX[0];
				this.swapX[1] = this.guideX[1];
				this.swapY[0] = this.guideY[0];
				this.swapY[1] = this.guideY[1];
				this.guideOnlyFlag[0] = true;
				this.guideOnlyFlag[1] = true;
				this.guidestep = 1;
			}
			switch (this.guidestep)
			{
			case 1:
				if (this.guideCnt > 60)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			case 2:
				this.guideVY[0] = -12.599999f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 3;
				break;
			// Seven flight frames (guideCnt 2 to 8) lift both figures by 71.4 px to 228.6, with
			// the glow positions following the figures each frame.
			case 3:
				this.sosaZColor = new Color(255, 255, 255, 255);
				this.guideanime[0] = 13f;
				this.guideanime[1] = 13f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				this.guideY[1] += this.guideVY[1];
				this.swapX[0] = this.guideX[0];
				this.swapY[0] = this.guideY[0];
				this.swapX[1] = this.guideX[1];
				this.swapY[1] = this.guideY[1];
				if (this.guideCnt > 7)
				{
					this.guideCnt = 0;
					this.guidestep = 35;
				}
				break;
			// Widens the glow orbit to 200 and zeroes guideCnt here, so step 4 counts from 1.
			case 35:
				this.SpinR = 200;
				this.guideCnt = 0;
				this.guidestep = 4;
				break;
			// SpinR falls 3 per frame and stops at 62 after 46 frames (200 - 138). While it equals
			// 62, draw returns before drawing the figures, so they stay hidden until step 5 sets
			// 61. SpinSwap gains 16 per frame here, on top of the 4 tuatDraw7 adds per draw.
			case 4:
				this.SpinSwap += 16;
				if (this.SpinSwap > 360)
				{
					this.SpinSwap = 0;
				}
				this.SpinR -= 3;
				if (this.SpinR <= 62)
				{
					this.SpinR = 62;
				}
				if (this.guideCnt > 50)
				{
					this.guideCnt = 0;
					this.guidestep = 45;
				}
				break;
			// Takes the angle from figure 0 to figure 1, and the reverse, from truncated integer
			// coordinates. Atan2 gives radians; multiplying by 180 / Define.PI yields the value
			// that step 46 truncates to int and passes to MathHelper.ToRadians. swapLonger is the
			// horizontal gap only: with X at 370 and 520 it is 150.
			case 45:
				this.swapkakudo1 = Math.Atan2((int)this.guideY[1] - (int)this.guideY[0], (int)this.guideX[1] - (int)this.guideX[0]);
				this.swapkakudo2 = Math.Atan2((int)this.guideY[0] - (int)this.guideY[1], (int)this.guideX[0] - (int)this.guideX[1]);
				this.swapkakudo1 = this.swapkakudo1 * 180.0 / Define.PI;
				this.swapkakudo2 = this.swapkakudo2 * 180.0 / Define.PI;
				this.swapLonger = Math.Abs((int)this.guideX[1] - (int)this.guideX[0]);
				this.guidestep = 46;
				break;
			// Each frame moves each glow swapLonger / swapSpeed along its angle: 150 / 30 = 5 px.
			// With the figures at equal heights the angles are 0 and 180. The 30 frames of this
			// step (guideCnt 2 to 31) carry each glow the full 150 px onto the other figure.
			case 46:
				this.swapX[0] += (float)Math.Cos(MathHelper.ToRadians((int)this.swapkakudo1)) * this.swapLonger / this.swapSpeed;
				this.swapY[0] += (float)Math.Sin(MathHelper.ToRadians((int)this.swapkakudo1)) * this.swapLonger / this.swapSpeed;
				this.swapX[1] += (float)Math.Cos(MathHelper.ToRadians((int)this.swapkakudo2)) * this.swapLonger / this.swapSpeed;
				this.swapY[1] += (float)Math.Sin(MathHelper.ToRadians((int)this.swapkakudo2)) * this.swapLonger / this.swapSpeed;
				if (this.guideCnt > this.swapSpeed)
				{
					this.guideCnt = 0;
					this.guidestep = 5;
				}
				break;
			// Trades the figures' positions. Figure 0's speed is negated before the speeds are
			// swapped. Both are -8.4 after step 3, so figure 0 ends with -8.4 and figure 1 with
			// 8.4.
			case 5:
			{
				float tempX = this.guideX[0];
				float tempY = this.guideY[0];
				this.guideX[0] = this.guideX[1];
				this.guideY[0] = this.guideY[1];
				this.guideX[1] = tempX;
				this.guideY[1] = tempY;
				this.SpinR = 61;
				this.guideVY[0] *= -1f;
				float tempVY = this.guideVY[0];
				this.guideVY[0] = this.guideVY[1];
				this.guideVY[1] = tempVY;
				this.guidestep = 6;
				break;
			}
			case 6:
				this.sosaZColor = new Color(255, 255, 255, 110);
				this.guideanime[0] = 13f;
				this.guideanime[1] = 13f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				this.guideY[1] += this.guideVY[1];
				this.swapX[0] = this.guideX[0];
				this.swapY[0] = this.guideY[0];
				this.swapX[1] = this.guideX[1];
				this.swapY[1] = this.guideY[1];
				if (this.guideCnt > 7)
				{
					this.guideCnt = 0;
					this.guidestep = 7;
				}
				break;
			// Only figure 0 keeps moving, and its Y is clamped to 303 after being applied, 3 px
			// below the starting 300.
			case 7:
				this.guideanime[0] = 13f;
				this.guideanime[1] = 4f;
				this.guideVY[0] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				this.swapX[0] = this.guideX[0];
				this.swapY[0] = this.guideY[0];
				this.swapX[1] = this.guideX[1];
				this.swapY[1] = this.guideY[1];
				if (this.guideY[0] > 303f)
				{
					this.guideY[0] = 303f;
				}
				if (this.guideCnt > 27)
				{
					this.guideCnt = 0;
					this.guidestep = 8;
				}
				break;
			// Shows the last image. guideCnt is left running here; step 0 zeroes it on the next
			// call.
			case 8:
				this.guideOnlyFlag[2] = true;
				this.guideanime[0] = 4f;
				if (this.guideCnt > 60)
				{
					this.guidestep = 0;
				}
				break;
			}
		}
		/// <summary>
		/// Scene 8 script: a block slides down from above, driven through guideY[1] in tuatDraw8,
		/// while figure 0, drawn flipped, waits. Figure 0 then jumps and drifts left, and the scene
		/// pauses and restarts.
		/// </summary>
		public void move8()
		{
			this.guideCnt++;
			if (this.guidestep == 0)
			{
				this.sosaZColor = new Color(255, 255, 255, 110);
				for (int i = 0; i < 3; i++)
				{
					this.guideOnlyColor[i] = new Color(255, 255, 255);
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 550f;
				this.guideX[1] = 1140f;
				this.guideY[0] = 240f;
				this.guideY[1] = -200f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 1;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 0f;
				this.guideanime[0] = 0f;
				this.guideCnt = 0;
				this.guideOnlyFlag[0] = true;
				this.guideOnlyFlag[1] = true;
				this.guidestep = 1;
			}
			switch (this.guidestep)
			{
			// Runs 52 frames (guideCnt 0 to 51, counted from the initializing call) at 8 px,
			// bringing guideY[1] from -200 to 216. tuatDraw8 holds the first column at 139 once
			// guideY[1] passes 139, so the other columns keep sliding further down.
			case 1:
				this.guideanime[0] = 4f;
				this.guideMuki[0] = 1;
				this.guideY[1] += 8f;
				if (this.guideCnt > 50)
				{
					this.guideCnt = 0;
					this.guidestep = 15;
				}
				break;
			case 15:
				if (this.guideCnt > 50)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			case 2:
				this.guideVY[0] = -12.599999f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 3;
				break;
			// Four rising frames (guideCnt 2 to 5); step 4 continues the same arc for 30 frames
			// while moving left 3 px per frame, 90 px in all. Over the 34 frames the speed climbs
			// only to 7.8 and the moves sum to -71.4, so figure 0 ends 71.4 px above 240.
			case 3:
				this.sosaZColor = new Color(255, 255, 255, 255);
				this.guideanime[0] = 13f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				if (this.guideCnt > 4)
				{
					this.guideCnt = 0;
					this.guidestep = 4;
				}
				break;
			case 4:
				this.sosaRL = 1;
				this.guideX[0] -= 3f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				if (this.guideCnt > 29)
				{
					this.guideCnt = 0;
					this.guidestep = 5;
				}
				break;
			case 5:
				this.sosaZColor = new Color(255, 255, 255, 110);
				this.sosaRL = 0;
				this.guideanime[0] = 4f;
				if (this.guideCnt > 120)
				{
					this.guideCnt = 0;
					this.guidestep = 0;
				}
				break;
			}
		}
		/// <summary>
		/// Scene 9 script: figure 0 jumps and drops back while the column drawn by tuatDraw9 breaks
		/// up. guideY[1] shifts the column's top three rows, guideVY[1] shifts the fourth row
		/// sideways, and rakkatake drops that row.
		/// </summary>
		public void move9()
		{
			this.guideCnt++;
			if (this.guidestep == 0)
			{
				this.sosaZColor = new Color(255, 255, 255, 110);
				for (int i = 0; i < 3; i++)
				{
					this.guideOnlyColor[i] = new Color(255, 255, 255);
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 525f;
				this.guideX[1] = 1140f;
				this.guideY[0] = 240f;
				this.guideY[1] = 0f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 1;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 0f;
				this.guideanime[0] = 0f;
				this.guideCnt = 0;
				this.rakkatake = 0f;
				this.guideOnlyFlag[0] = true;
				this.guideOnlyFlag[1] = true;
				this.guideOnlyFlag[2] = true;
				this.guidestep = 1;
			}
			switch (this.guidestep)
			{
			case 1:
				this.guideanime[0] = 4f;
				this.guideMuki[0] = 1;
				if (this.guideCnt > 50)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			case 2:
				this.guideVY[0] = -12.599999f;
				this.guideVY[1] = -12.599999f;
				this.guidestep = 3;
				break;
			// guideVY[1] is not advanced in this step. When the step ends, figure 0's speed (-10.2
			// after four frames) is negated to 10.2 so it falls, and guideVY[1] goes from -12.6 to
			// -24.6.
			case 3:
				this.sosaZColor = new Color(255, 255, 255, 255);
				this.guideanime[0] = 13f;
				this.guideVY[0] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				if (this.guideCnt > 4)
				{
					this.guideVY[1] -= 12f;
					this.guideVY[0] *= -1f;
					this.guideCnt = 0;
					this.guidestep = 4;
				}
				break;
			// guideY[1] steps 6.4 per frame and reaches the 25.6 limit on the fourth and last
			// frame, while guideVY[1] changes by -9.6 + 0.6 = -9 per frame.
			case 4:
				this.sosaZColor = new Color(255, 255, 255, 110);
				this.guideY[1] += 6.4f;
				if (this.guideY[1] >= 25.6f)
				{
					this.guideY[1] = 25.6f;
				}
				this.guideVY[1] -= 9.6f;
				this.guideanime[0] = 13f;
				this.guideVY[0] += 0.6f;
				this.guideVY[1] += 0.6f;
				if (this.guideVY[0] > 14f)
				{
					this.guideVY[0] = 14f;
				}
				this.guideY[0] += this.guideVY[0];
				if (this.guideCnt > 3)
				{
					this.guideCnt = 0;
					this.guidestep = 5;
				}
				break;
			// guideVY[1] loses another 6.4 per frame for 30 frames, sliding the fourth row further
			// left in tuatDraw9.
			case 5:
				this.guideanime[0] = 4f;
				this.guideVY[1] -= 6.4f;
				if (this.guideCnt > 29)
				{
					this.guideCnt = 0;
					this.guidestep = 6;
				}
				break;
			// rakkatake grows 8.6 per frame for 9 frames, 77.4 in all, pushing the fourth row
			// down.
			case 6:
				this.rakkatake += 8.6f;
				if (this.guideCnt > 8)
				{
					this.guideCnt = 0;
					this.guidestep = 7;
				}
				break;
			case 7:
				if (this.guideCnt > 100)
				{
					this.guideCnt = 0;
					this.guidestep = 0;
				}
				break;
			}
		}
		/// <summary>
		/// Scene 10 script: the figures start at 820 (drawn flipped) and 140 and walk 3 px per
		/// frame toward and past each other for 134 frames (guideCnt 0 to 133). They end at 418 and
		/// 542, then animate in place for 101 frames before the restart.
		/// </summary>
		public void move10()
		{
			this.guideCnt++;
			if (this.guidestep == 0)
			{
				this.sosaZColor = new Color(255, 255, 255, 110);
				for (int i = 0; i < 7; i++)
				{
					this.guideOnlyFlag[i] = false;
				}
				this.guideX[0] = 820f;
				this.guideX[1] = 140f;
				this.guideY[0] = 238f;
				this.guideY[1] = 238f;
				this.guideVY[0] = 0f;
				this.guideVY[1] = 0f;
				this.guideMuki[0] = 1;
				this.guideMuki[1] = 0;
				this.guideanime[0] = 13f;
				this.guideanime[1] = 13f;
				this.guideCnt = 0;
				this.sosaRL = 0;
				this.guideOnlyFlag[0] = true;
				this.guideOnlyFlag[1] = true;
				this.guideOnlyFlag[3] = true;
				this.guidestep = 1;
			}
			switch (this.guidestep)
			{
			case 1:
				this.guideanime[0] += 0.4f;
				this.guideanime[1] += 0.4f;
				this.guideX[0] -= 3f;
				this.guideX[1] += 3f;
				if (this.guideCnt > 133)
				{
					this.guideCnt = 0;
					this.guidestep = 2;
				}
				break;
			case 2:
				this.guideanime[0] += 0.4f;
				this.guideanime[1] += 0.4f;
				if (this.guideCnt > 100)
				{
					this.guideCnt = 0;
					this.guidestep = 0;
				}
				break;
			}
		}
		/// <summary>
		/// Loads the current guideNo's textures into guideOnlyImg slots and guideNameImg; slots a
		/// scene does not load keep whatever they held before. SpinR is set to 61 first, and since
		/// draw hides the figures only at 62, they are shown.
		/// </summary>
		public void guideLoad(ContentManager Content)
		{
			this.SpinR = 61;
			switch (this.guideNo)
			{
			case 1:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip100");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("mapchip900");
				this.guideOnlyImg[2] = Content.Load<Texture2D>("mapchip901");
				this.guideOnlyImg[3] = Content.Load<Texture2D>("guide1_1");
				this.guideOnlyImg[4] = Content.Load<Texture2D>("guide1_2");
				this.guideOnlyImg[5] = Content.Load<Texture2D>("guide1_3");
				this.guideOnlyImg[6] = Content.Load<Texture2D>("guide1_4");
				this.guideNameImg = Content.Load<Texture2D>("guideName1");
				return;
			default:
				return;
			case 2:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip100");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("guide2_1");
				this.guideOnlyImg[2] = Content.Load<Texture2D>("guide2_2");
				this.guideNameImg = Content.Load<Texture2D>("guideName2");
				return;
			case 3:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip900");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("mapchip901");
				this.guideOnlyImg[2] = Content.Load<Texture2D>("mapchip903");
				this.guideOnlyImg[3] = Content.Load<Texture2D>("guide3_1");
				this.guideOnlyImg[4] = Content.Load<Texture2D>("guide3_2");
				this.guideNameImg = Content.Load<Texture2D>("guideName8");
				return;
			case 4:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip204");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("mapchip201");
				this.guideOnlyImg[2] = Content.Load<Texture2D>("guide2_2");
				this.guideNameImg = Content.Load<Texture2D>("guideName3");
				return;
			case 5:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip200");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("mapchip100");
				this.guideOnlyImg[2] = Content.Load<Texture2D>("guide4_1");
				this.guideNameImg = Content.Load<Texture2D>("guideName4");
				return;
			case 6:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip2033");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("mapchip201");
				this.guideOnlyImg[2] = Content.Load<Texture2D>("guide2_2");
				this.guideNameImg = Content.Load<Texture2D>("guideName5");
				return;
			case 7:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip800");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("guide6_1");
				this.guideOnlyImg[2] = Content.Load<Texture2D>("guide6_2");
				this.guideNameImg = Content.Load<Texture2D>("guideName6");
				return;
			case 8:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip802");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("mapchip100");
				this.guideNameImg = Content.Load<Texture2D>("guideName7");
				return;
			case 9:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip600");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("mapchip802");
				this.guideOnlyImg[2] = Content.Load<Texture2D>("mapchip100");
				this.guideNameImg = Content.Load<Texture2D>("guideName9");
				return;
			case 10:
				this.guideOnlyImg[0] = Content.Load<Texture2D>("mapchip300");
				this.guideOnlyImg[1] = Content.Load<Texture2D>("mapchip301");
				this.guideOnlyImg[2] = Content.Load<Texture2D>("guide10_1");
				this.guideNameImg = Content.Load<Texture2D>("guideName10");
				return;
			}
		}
		/// <summary>
		/// Draws the scene's pieces first, then the overlay and the two figures on top. Values of
		/// guideanime above 14 are wrapped to 0 here, not in the moveN methods, before they index
		/// JikiImg, which keeps the index within 0 to 14.
		/// </summary>
		public void draw(SpriteBatch spriteBatch, Actmain ACTMAIN, Stage STAGE, Pause PAUSE)
		{
			switch (this.guideNo)
			{
			case 1:
				this.tuatDraw1(spriteBatch, STAGE);
				break;
			case 2:
				this.tuatDraw2(spriteBatch);
				break;
			case 3:
				this.tuatDraw3(spriteBatch);
				break;
			case 4:
				this.tuatDraw4(spriteBatch);
				break;
			case 5:
				this.tuatDraw5(spriteBatch);
				break;
			case 6:
				this.tuatDraw6(spriteBatch, STAGE);
				break;
			case 7:
				this.tuatDraw7(spriteBatch, ACTMAIN);
				break;
			case 8:
				this.tuatDraw8(spriteBatch);
				break;
			case 9:
				this.tuatDraw9(spriteBatch);
				break;
			case 10:
				this.tuatDraw10(spriteBatch);
				break;
			}
			spriteBatch.Draw(PAUSE.pauseLine, new Vector2(60f, 400f), null, Color.Yellow, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			spriteBatch.Draw(this.guideNameImg, new Vector2(370f, 50f), Color.White);
			spriteBatch.Draw(PAUSE.sosaGuideImg[0], new Vector2(280f, 330f), new Color(255, 255, 255, 100));
			// sosaRL 0 draws no sosaGuideImg[1], 1 draws it unflipped at x 283, and 2 draws it
			// flipped horizontally at x 313.
			if (this.sosaRL == 1)
			{
				spriteBatch.Draw(PAUSE.sosaGuideImg[1], new Vector2(283f, 350f), Color.White);
			}
			else if (this.sosaRL == 2)
			{
				spriteBatch.Draw(PAUSE.sosaGuideImg[1], new Vector2(313f, 350f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.FlipHorizontally, 0f);
			}
			spriteBatch.Draw(PAUSE.sosaGuideImg[2], new Vector2(203f, 335f), this.sosaZColor);
			// Scene 7 draws its own glows at the swap positions in tuatDraw7, so these
			// figure-following glows are skipped for it.
			if (this.guideNo != 7)
			{
				spriteBatch.Draw(ACTMAIN.lightgokouImg, new Vector2(this.guideX[0] + 20f, this.guideY[0] + 20f), null, new Color(255, 100, 100, 180), MathHelper.ToRadians(ACTMAIN.lightSpin), new Vector2(60f, 60f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
				spriteBatch.Draw(ACTMAIN.darkgokouImg, new Vector2(this.guideX[1] - 28f, this.guideY[1] - 30f), null, new Color(255, 255, 255, 210), 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideanime[0] > 14f)
			{
				this.guideanime[0] = 0f;
			}
			if (this.guideanime[1] > 14f)
			{
				this.guideanime[1] = 0f;
			}
			// SpinR is 62 only in scene 7, from the end of the orbit shrink in move7 step 4 until
			// step 5 resets it, and the figures are hidden for that stretch.
			if (this.SpinR == 62)
			{
				return;
			}
			// guideMuki 0 draws the figure unflipped and 1 flipped; any other value draws nothing
			// for that figure.
			if (this.guideMuki[0] == 0)
			{
				spriteBatch.Draw(ACTMAIN.JikiImg[(int)this.guideanime[0]], new Vector2(this.guideX[0], this.guideY[0]), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			else if (this.guideMuki[0] == 1)
			{
				spriteBatch.Draw(ACTMAIN.JikiImg[(int)this.guideanime[0]], new Vector2(this.guideX[0], this.guideY[0]), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.FlipHorizontally, 0f);
			}
			// Figure 1 is tinted with (100, 100, 255).
			if (this.guideMuki[1] == 0)
			{
				spriteBatch.Draw(ACTMAIN.JikiImg[(int)this.guideanime[1]], new Vector2(this.guideX[1], this.guideY[1]), null, new Color(100, 100, 255, 255), 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
				return;
			}
			if (this.guideMuki[1] == 1)
			{
				spriteBatch.Draw(ACTMAIN.JikiImg[(int)this.guideanime[1]], new Vector2(this.guideX[1], this.guideY[1]), null, new Color(100, 100, 255, 255), 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.FlipHorizontally, 0f);
			}
		}
		/// <summary>
		/// Scene 1 pieces: each of the seven flags gates one image slot at a fixed spot.
		/// </summary>
		public void tuatDraw1(SpriteBatch spriteBatch, Stage STAGE)
		{
			if (this.guideOnlyFlag[0])
			{
				spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(641f, 258f), null, Color.Brown, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[1])
			{
				spriteBatch.Draw(this.guideOnlyImg[1], new Vector2(441f, 132f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[2])
			{
				spriteBatch.Draw(this.guideOnlyImg[2], new Vector2(641f, 132f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[3])
			{
				spriteBatch.Draw(this.guideOnlyImg[3], new Vector2(461f, 352f), Color.White);
			}
			if (this.guideOnlyFlag[4])
			{
				spriteBatch.Draw(this.guideOnlyImg[4], new Vector2(461f, 102f), Color.White);
			}
			if (this.guideOnlyFlag[5])
			{
				spriteBatch.Draw(this.guideOnlyImg[5], new Vector2(491f, 302f), Color.White);
			}
			if (this.guideOnlyFlag[6])
			{
				spriteBatch.Draw(this.guideOnlyImg[6], new Vector2(270f, 159f), Color.White);
			}
		}
		/// <summary>
		/// Slot 0 is drawn regardless of flags, and slot 2 follows figure 1's X.
		/// </summary>
		public void tuatDraw2(SpriteBatch spriteBatch)
		{
			spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(376f, 262f), null, Color.Brown, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			if (this.guideOnlyFlag[1])
			{
				spriteBatch.Draw(this.guideOnlyImg[1], new Vector2(341f, 302f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[2])
			{
				spriteBatch.Draw(this.guideOnlyImg[2], new Vector2(this.guideX[1], 302f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
		}
		/// <summary>
		/// Slot 2 is drawn three times under flag 2, the last copy at double scale.
		/// </summary>
		public void tuatDraw3(SpriteBatch spriteBatch)
		{
			if (this.guideOnlyFlag[0])
			{
				spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(400f, 128f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[1])
			{
				spriteBatch.Draw(this.guideOnlyImg[1], new Vector2(600f, 128f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[2])
			{
				spriteBatch.Draw(this.guideOnlyImg[2], new Vector2(400f, 128f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
				spriteBatch.Draw(this.guideOnlyImg[2], new Vector2(600f, 128f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
				spriteBatch.Draw(this.guideOnlyImg[2], new Vector2(480f, 178f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(2f, 2f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[3])
			{
				spriteBatch.Draw(this.guideOnlyImg[3], new Vector2(415f, 310f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[4])
			{
				spriteBatch.Draw(this.guideOnlyImg[4], new Vector2(490f, 170f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
		}
		/// <summary>
		/// Draws slot 0 under flag 0. Under flag 1 it draws a grid of slot 1, 3 wide by 4 high at
		/// 25.6 px spacing, tinted with guideOnlyColor[1], which move4 fades.
		/// </summary>
		public void tuatDraw4(SpriteBatch spriteBatch)
		{
			if (this.guideOnlyFlag[0])
			{
				spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(246f, 262f), null, Color.Red, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (!this.guideOnlyFlag[1])
			{
				return;
			}
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 3; j++)
				{
					spriteBatch.Draw(this.guideOnlyImg[1], new Vector2(587f + 25.6f * j, 190f + 25.6f * i), null, this.guideOnlyColor[1], 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
				}
			}
		}
		/// <summary>
		/// Both slot 0 copies use origin 16, 16, so the 90-degree copy turns about that point. Slot
		/// 2 moves from 358 to 666 once guidestep reaches 7, matching move5's later steps.
		/// </summary>
		public void tuatDraw5(SpriteBatch spriteBatch)
		{
			if (this.guideOnlyFlag[0])
			{
				spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(388f, 272f), null, Color.White, 0f, new Vector2(16f, 16f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[1])
			{
				spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(696f, 272f), null, Color.White, MathHelper.ToRadians(90f), new Vector2(16f, 16f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[2])
			{
				int posX = 358;
				int posY = 292;
				if (this.guidestep >= 7)
				{
					posX = 666;
					posY = 292;
				}
				spriteBatch.Draw(this.guideOnlyImg[2], new Vector2(posX, posY), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
		}
		/// <summary>
		/// hagurumaSpin advances 2 per draw call and wraps to 0 above 360. The 25 tiles are rotated
		/// by 360 minus it, turning the opposite way, and their speed follows the draw rate rather
		/// than upDate.
		/// </summary>
		public void tuatDraw6(SpriteBatch spriteBatch, Stage STAGE)
		{
			if (this.guideOnlyFlag[0])
			{
				this.hagurumaSpin += 2;
				if (this.hagurumaSpin > 360)
				{
					this.hagurumaSpin = 0;
				}
				for (int i = 0; i < 25; i++)
				{
					spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(190f + 25.6f * i, 302f), null, Color.White, MathHelper.ToRadians(360 - this.hagurumaSpin), new Vector2(16f, 16f), new Vector2(0.8f, 0.8f), SpriteEffects.FlipHorizontally, 0f);
				}
			}
		}
		/// <summary>
		/// SpinSwap advances 4 per draw call, in addition to move7's 16 per frame in step 4. The
		/// glows use SpinR as their rotation origin, so a larger SpinR swings each glow around a
		/// wider circle about its swap point. Glows are skipped while guidestep is 0.
		/// </summary>
		public void tuatDraw7(SpriteBatch spriteBatch, Actmain ACTMAIN)
		{
			this.SpinSwap += 4;
			if (this.SpinSwap > 360)
			{
				this.SpinSwap = 0;
			}
			spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(384f, 202f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			if (this.guidestep != 0)
			{
				spriteBatch.Draw(ACTMAIN.lightgokouImg, new Vector2(this.swapX[0] + 26f, this.swapY[0] + 24f), null, new Color(255, 0, 0, 200), MathHelper.ToRadians(this.SpinSwap), new Vector2(this.SpinR, this.SpinR), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
				spriteBatch.Draw(ACTMAIN.darkgokouImg, new Vector2(this.swapX[1] + 26f, this.swapY[1] + 24f), null, Color.White, MathHelper.ToRadians(this.SpinSwap), new Vector2(this.SpinR, this.SpinR), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[1])
			{
				spriteBatch.Draw(this.guideOnlyImg[1], new Vector2(320f, 172f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[2])
			{
				spriteBatch.Draw(this.guideOnlyImg[2], new Vector2(405f, 272f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
		}
		/// <summary>
		/// Draws a block of slot 0, 4 wide by 3 high, whose rows hang from guideY[1]; column 0 (j
		/// == 0) stops at 139 once guideY[1] passes that value.
		/// </summary>
		public void tuatDraw8(SpriteBatch spriteBatch)
		{
			if (this.guideOnlyFlag[0] && this.guideOnlyFlag[0])
			{
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 4; j++)
					{
						float blockX = 427f + 25.6f * j;
						float blockY = this.guideY[1] + 25.6f * i;
						if (this.guideY[1] > 139f && j == 0)
						{
							blockY = 139f + 25.6f * i;
						}
						spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(blockX, blockY), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
					}
				}
			}
			if (this.guideOnlyFlag[1])
			{
				spriteBatch.Draw(this.guideOnlyImg[1], new Vector2(426f, 217f), null, Color.Brown, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
		}
		/// <summary>
		/// Draws a column of seven slot 1 tiles at X 510. Rows 0 to 2 shift down by guideY[1], row
		/// 3 shifts sideways by guideVY[1] and down by rakkatake, and rows 4 to 6 stay fixed. Under
		/// flag 2, the 5 by 15 loop draws only the left column and the bottom row, 19 tiles.
		/// </summary>
		public void tuatDraw9(SpriteBatch spriteBatch)
		{
			if (this.guideOnlyFlag[0])
			{
				spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(535.6f, 184f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
			}
			if (this.guideOnlyFlag[1])
			{
				for (int i = 0; i < 7; i++)
				{
					float blockX = 510f;
					float blockY = 108f + 25.6f * i;
					if (i < 3)
					{
						blockY += this.guideY[1];
					}
					if (i == 3)
					{
						blockX += this.guideVY[1];
						blockY += this.rakkatake;
					}
					spriteBatch.Draw(this.guideOnlyImg[1], new Vector2(blockX, blockY), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
				}
			}
			if (this.guideOnlyFlag[2])
			{
				for (int j = 0; j < 5; j++)
				{
					for (int k = 0; k < 15; k++)
					{
						if (k == 0 || j == 4)
						{
							spriteBatch.Draw(this.guideOnlyImg[2], new Vector2(k * 25.6f + 232f, j * 25.6f + 186f), null, Color.Brown, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
						}
					}
				}
			}
		}
		/// <summary>
		/// Draws two fixed 3 by 4 blocks from slots 0 and 1, plus slot 2 at 1.1 scale, without
		/// consulting any flag.
		/// </summary>
		public void tuatDraw10(SpriteBatch spriteBatch)
		{
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					spriteBatch.Draw(this.guideOnlyImg[0], new Vector2(348.6f + 25.6f * i, 184f + 25.6f * j), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
					spriteBatch.Draw(this.guideOnlyImg[1], new Vector2(582.6f + 25.6f * i, 184f + 25.6f * j), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.8f, 0.8f), SpriteEffects.None, 0f);
				}
			}
			spriteBatch.Draw(this.guideOnlyImg[2], new Vector2(355f, 324f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1.1f, 1.1f), SpriteEffects.None, 0f);
		}
		/// <summary>
		/// Selects the scene for upDate, guideLoad and draw; only values 1 to 10 do anything.
		/// </summary>
		public int guideNo = 1;
		/// <summary>
		/// Per-scene textures filled by guideLoad; what each slot holds depends on guideNo.
		/// </summary>
		private Texture2D[] guideOnlyImg = new Texture2D[7];
		private Texture2D guideNameImg;
		/// <summary>
		/// Visibility switches read by the tuatDrawN methods and cleared in each scene's step 0.
		/// </summary>
		public bool[] guideOnlyFlag = new bool[7];
		/// <summary>
		/// Only index 1 is read during drawing, by tuatDraw4, as the grid tint.
		/// </summary>
		private Color[] guideOnlyColor = new Color[7];
		/// <summary>
		/// Animation values for figure 0 and figure 1, truncated to index JikiImg; draw wraps
		/// values above 14 back to 0.
		/// </summary>
		private float[] guideanime = new float[2];
		/// <summary>
		/// Index 0 is the figure drawn white with the light glow; index 1 is the tinted figure with
		/// the dark glow.
		/// </summary>
		private float[] guideX = new float[2];
		private float[] guideY = new float[2];
		/// <summary>
		/// Vertical speed added to guideY in flight steps, where negative moves up. Scene 9 also
		/// feeds guideVY[1] to tuatDraw9 as a sideways offset.
		/// </summary>
		private float[] guideVY = new float[2];
		/// <summary>
		/// 0 draws the figure unflipped and 1 flipped horizontally.
		/// </summary>
		public int[] guideMuki = new int[2];
		/// <summary>
		/// Chooses how draw shows sosaGuideImg[1]: 0 not at all, 1 unflipped, 2 flipped.
		/// </summary>
		private int sosaRL;
		/// <summary>
		/// Tint of sosaGuideImg[2]; the scripts set alpha 255 in flight steps and 110 or 100
		/// otherwise.
		/// </summary>
		private Color sosaZColor;
		/// <summary>
		/// Frames spent in the current step; every moveN call adds 1 before its switch.
		/// </summary>
		public int guideCnt;
		/// <summary>
		/// Current step of the scene's script; 0 reinitializes the scene on the next moveN call.
		/// </summary>
		public int guidestep;
		/// <summary>
		/// Downward offset of the fourth column row in tuatDraw9, grown in move9 step 6 and zeroed
		/// on reinitialization.
		/// </summary>
		private float rakkatake;
		/// <summary>
		/// Rotation in degrees of scene 7's glows, advanced by both move7 and tuatDraw7 and wrapped
		/// to 0 above 360.
		/// </summary>
		private int SpinSwap;
		/// <summary>
		/// Rotation origin of scene 7's glows; the value 62 also hides the figures in draw.
		/// </summary>
		private int SpinR;
		/// <summary>
		/// Horizontal gap the glows cover during move7 step 46.
		/// </summary>
		private float swapLonger;
		/// <summary>
		/// Number of frames the glow glide is divided into.
		/// </summary>
		private float swapSpeed = 30f;
		/// <summary>
		/// Angle from figure 0 to figure 1, computed in step 45 and used in step 46.
		/// </summary>
		public double swapkakudo1;
		public double swapkakudo2;
		/// <summary>
		/// Glow positions for scene 7; they track the figures except during the glide.
		/// </summary>
		private float[] swapX = new float[2];
		private float[] swapY = new float[2];
		/// <summary>
		/// Rotation counter for scene 6's tiles.
		/// </summary>
		private int hagurumaSpin;
	}
}
