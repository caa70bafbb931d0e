/*
 * Runs the stage-clear screen: a fading overlay, a result panel and a three-entry menu. ini must
 * run each time the screen opens; it resets the fade, slide and menu state and computes timePoint,
 * coinPoint and coinMordScore from the timer and coin count. update advances the fade and, once it
 * reaches 220, handles menu input; on confirm it sets Game1.mainstep to CLEAR_BD. draw renders the
 * overlay and, after the fade, the banner, the result panel for Game1.gameMode (0 time, 1 coin)
 * and the menu. The result methods also advance the slide and blink counters, so those animations
 * move once per draw call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Solronor
{
	internal class Clear
	{
		/// <summary>
		/// Fade counter, set to 0 by ini and raised by 20 per update until it reaches 220; both
		/// update and draw treat values below 220 as still fading and skip the menu and results.
		/// </summary>
		private float blackCnt;

		/// <summary>
		/// Tint for the backdrop, white with an alpha that follows blackCnt.
		/// </summary>
		private Color blackOut;

		/// <summary>
		/// Per-entry menu tint: the selected entry is red and the others are white.
		/// </summary>
		private Color[] sentakuColor = new Color[3];

		private Texture2D[] clearSentaku = new Texture2D[3];

		/// <summary>
		/// Selected menu entry, always wrapped into 0..2 by update; it picks the sound played on
		/// confirm.
		/// </summary>
		public int sentakushi;

		/// <summary>
		/// Upper limit for timePoint and the base of the time bonus, so the bonus is TIMEMIN -
		/// timePoint and never drops below 0.
		/// </summary>
		public int TIMEMIN = 10000;

		/// <summary>
		/// Points given per coin when ini computes coinPoint.
		/// </summary>
		public int COINMIN = 50;

		public Texture2D blackBackImg;

		private Texture2D clearSpriteImg;

		private Texture2D clearLastImg;

		private Texture2D timeSpriteImg;

		private Texture2D timeSaisokuImg;

		private Texture2D timeNowTimeImg;

		private Texture2D timehiscoreImg;

		private Texture2D timeBonusImg;

		private Texture2D coinBonusImg;

		private Texture2D coinMaiImg;

		public Texture2D tenImg;

		/// <summary>
		/// Horizontal slide offset for the result numbers. ini sets it to the screen width, and it
		/// drops 30 per draw call to -20 in time mode or to 0 in coin mode.
		/// </summary>
		private int sride;

		/// <summary>
		/// When true, the result panel blinks a best-time or hi-score label; ini clears it.
		/// </summary>
		public bool hiscoreFlag;

		private int hiscoreCnt;

		private int coinPoint;

		private int timePoint;

		/// <summary>
		/// Coin-mode total: time bonus plus coin points, as computed in ini.
		/// </summary>
		public int coinMordScore;

		public void update(KeyInput KEYINPUT, Bgm BGM, Se SE)
		{
			// Until the fade ends, input is ignored; from 0 it takes 11 updates to reach 220,
			// passing alpha 20, 40 … 220.
			if (blackCnt < 220f)
			{
				blackCnt += 20f;
				blackOut = new Color(255, 255, 255, (int)(byte)blackCnt);
			}
			else
			{
				// Once sound 13, started by ini, has stopped, BGM.pausePlay is called, and it is
				// called again on every update while that sound stays stopped.
				if (SE.SeData[13].State == SoundState.Stopped)
				{
					BGM.pausePlay();
				}
				bool changeFlag = false;
				// Up and down move the selection by one and wrap at both ends, so up from 0 gives
				// 2 and down from 2 gives 0.
				if (KEYINPUT.UP == 1)
				{
					SE.Play(6);
					sentakushi--;
					changeFlag = true;
				}
				if (KEYINPUT.DOWN == 1)
				{
					SE.Play(6);
					sentakushi++;
					changeFlag = true;
				}
				if (sentakushi > 2)
				{
					sentakushi = 0;
				}
				if (sentakushi < 0)
				{
					sentakushi = 2;
				}
				// Colours are rebuilt only when the selection changed, which keeps the values ini
				// set until the first key press.
				if (changeFlag)
				{
					for (int i = 0; i < 3; i++)
					{
						if (i == sentakushi)
						{
							sentakuColor[i] = new Color(255, 0, 0, 255);
						}
						else
						{
							sentakuColor[i] = new Color(255, 255, 255, 255);
						}
					}
				}
				// On confirm, entries 0 and 1 play sound 9 and entry 2 plays sound 10; then
				// mainstep changes, which leaves this screen.
				if (KEYINPUT.Z == 1 || KEYINPUT.ENTER == 1)
				{
					SE.SeData[13].Stop();
					BGM.pausePlay();
					switch (sentakushi)
					{
					case 0:
					case 1:
						SE.Play(9);
						break;
					case 2:
						SE.Play(10);
						break;
					}
					Game1.mainstep = stepNomber.CLEAR_BD;
				}
			}
		}

		public void load(ContentManager Content)
		{
			clearSentaku[0] = Content.Load<Texture2D>("clearSen1");
			clearSentaku[1] = Content.Load<Texture2D>("clearSen2");
			clearSentaku[2] = Content.Load<Texture2D>("clearSen3");
			blackBackImg = Content.Load<Texture2D>("blackback");
			clearSpriteImg = Content.Load<Texture2D>("clearSprite");
			clearLastImg = Content.Load<Texture2D>("lastStageClear");
			timeSpriteImg = Content.Load<Texture2D>("timebyou");
			timeSaisokuImg = Content.Load<Texture2D>("timeSaisoku");
			timeNowTimeImg = Content.Load<Texture2D>("timeNowTime");
			timehiscoreImg = Content.Load<Texture2D>("timeBestTime");
			coinMaiImg = Content.Load<Texture2D>("coinMai");
			timeBonusImg = Content.Load<Texture2D>("timeBonus");
			coinBonusImg = Content.Load<Texture2D>("coinBonus");
			tenImg = Content.Load<Texture2D>("ten");
		}

		/// <summary>
		/// No == 0 plays the jingle (sound 13); other values reset the same state silently.
		/// </summary>
		public void ini(timer TIMER, Bgm BGM, Se SE, int No)
		{
			if (No == 0)
			{
				SE.Play(13, 0f, 1f);
			}
			hiscoreCnt = 0;
			hiscoreFlag = false;
			sride = Define.SCREEN_WIDTH;
			sentakushi = 0;
			for (int i = 0; i < 3; i++)
			{
				if (i == sentakushi)
				{
					sentakuColor[i] = new Color(255, 0, 0, 255);
				}
				else
				{
					sentakuColor[i] = new Color(255, 255, 255, 255);
				}
			}
			blackCnt = 0f;
			blackOut = new Color(255, 255, 255, 0);
			// Time is counted in tenths, then multiplied by 10: 45 s and 3 tenths give 453, then
			// 4530; anything over 10000 (above 100.0 s) is capped.
			timePoint = TIMER.timeSec * 10 + TIMER.timeSyousu;
			timePoint *= 10;
			if (timePoint > TIMEMIN)
			{
				timePoint = TIMEMIN;
			}
			// With 4530 time points and 12 coins: coinPoint = 600 and coinMordScore = 10000 - 4530
			// + 600 = 6070.
			coinPoint = timer.coin * COINMIN;
			coinMordScore = TIMEMIN - timePoint + coinPoint;
		}

		public void draw(SpriteBatch spriteBatch, timer TIMER, StageName STAGENAME, SaveData SAVEDATA, Pause PAUSE, int NowStage)
		{
			// The backdrop is scaled by 1.28 and tinted by blackOut, so it fades in over the scene
			// beneath it.
			spriteBatch.Draw(blackBackImg, new Vector2(0f, 0f), null, blackOut, 0f, new Vector2(0f, 0f), new Vector2(1.28f, 1.28f), SpriteEffects.None, 0f);
			if (!(blackCnt < 220f))
			{
				if (NowStage != Define.STAGE_MAX)
				{
					spriteBatch.Draw(clearSpriteImg, new Vector2(330f, 100f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				else
				{
					spriteBatch.Draw(clearLastImg, new Vector2(300f, 120f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				if (Game1.gameMode == 0)
				{
					timeResultdraw(spriteBatch, TIMER, STAGENAME, SAVEDATA, NowStage);
				}
				if (Game1.gameMode == 1)
				{
					coinResultdraw(spriteBatch, TIMER, STAGENAME, PAUSE);
				}
				// On the final stage the top entry is drawn with the second entry's image and x
				// position; its tint still comes from sentakuColor[0].
				if (NowStage != Define.STAGE_MAX)
				{
					spriteBatch.Draw(clearSentaku[0], new Vector2(325f, 500f), null, sentakuColor[0], 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				else
				{
					spriteBatch.Draw(clearSentaku[1], new Vector2(420f, 500f), null, sentakuColor[0], 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				spriteBatch.Draw(clearSentaku[1], new Vector2(420f, 550f), null, sentakuColor[1], 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				spriteBatch.Draw(clearSentaku[2], new Vector2(295f, 590f), null, sentakuColor[2], 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
		}

		/// <summary>
		/// Numbers are drawn from stageNomImg, a strip of 35x50 digit cells where digit d sits at x
		/// = 35 * d; leading zeros are skipped, but the ones digit and the tenths are always drawn.
		/// </summary>
		public void timeResultdraw(SpriteBatch spriteBatch, timer TIMER, StageName STAGENAME, SaveData SAVEDATA, int NowStage)
		{
			// Slides left by 30 per call until it reaches -20, clamping any overshoot.
			if (sride > -20)
			{
				sride -= 30;
				if (sride < -20)
				{
					sride = -20;
				}
			}
			// Time is drawn as seconds plus one tenths digit: 45 s and 3 tenths show "45.3".
			if (TIMER.timeSec <= 1000)
			{
				if (TIMER.timeSec >= 100)
				{
					spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 395, 290f), new Rectangle(35 * (TIMER.timeSec / 100), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				if (TIMER.timeSec >= 10)
				{
					spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 430, 290f), new Rectangle(35 * (TIMER.timeSec % 100 / 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 465, 290f), new Rectangle(35 * (TIMER.timeSec % 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				spriteBatch.DrawString(Game1.font, ".", new Vector2(sride + 505, 309f), Color.White, 0f, Game1.font.MeasureString("") / 2f, new Vector2(1.3f, 1.3f), SpriteEffects.None, 0.1f);
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 515, 290f), new Rectangle(35 * TIMER.timeSyousu, 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
			// hiscoreCnt runs from 0 to 120 and then wraps; the label is shown only while
			// hiscoreCnt / 60 is odd, that is for counts 60 to 120, and hidden for 0 to 59.
			if (hiscoreFlag)
			{
				hiscoreCnt++;
				if (hiscoreCnt > 120)
				{
					hiscoreCnt = 0;
				}
				if (hiscoreCnt / 60 % 2 == 1)
				{
					spriteBatch.DrawString(Game1.font, "BEST TIME!", new Vector2(585f, 270f), Color.Yellow, 0f, Game1.font.MeasureString("") / 2f, new Vector2(1f, 1f), SpriteEffects.None, 0.1f);
				}
			}
			// The stored best time is in tenths: 453 shows as 45.3, using the same x slots as the
			// current time, and its tens cell is always drawn, so 7 shows "0.7".
			if (SAVEDATA.hiscore[NowStage] <= 10000)
			{
				if (SAVEDATA.hiscore[NowStage] >= 1000)
				{
					spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 395, 410f), new Rectangle(35 * (SAVEDATA.hiscore[NowStage] / 1000), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				if (SAVEDATA.hiscore[NowStage] >= 100)
				{
					spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 430, 410f), new Rectangle(35 * (SAVEDATA.hiscore[NowStage] % 1000 / 100), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				}
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 465, 410f), new Rectangle(35 * (SAVEDATA.hiscore[NowStage] % 100 / 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
				spriteBatch.DrawString(Game1.font, ".", new Vector2(sride + 505, 429f), Color.White, 0f, Game1.font.MeasureString("") / 2f, new Vector2(1.3f, 1.3f), SpriteEffects.None, 0.1f);
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 515, 410f), new Rectangle(35 * (SAVEDATA.hiscore[NowStage] % 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
			spriteBatch.Draw(timeSaisokuImg, new Vector2(455f, 380f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			spriteBatch.Draw(timeNowTimeImg, new Vector2(455f, 260f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			spriteBatch.Draw(timeSpriteImg, new Vector2(sride + 565, 290f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			spriteBatch.Draw(timeSpriteImg, new Vector2(sride + 565, 410f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
		}

		/// <summary>
		/// Draws the time bonus on the left and the coin bonus on the right at half scale, then the
		/// combined score sliding in on the row that time mode uses for the best time.
		/// </summary>
		public void coinResultdraw(SpriteBatch spriteBatch, timer TIMER, StageName STAGENAME, Pause PAUSE)
		{
			if (hiscoreFlag)
			{
				hiscoreCnt++;
				if (hiscoreCnt > 120)
				{
					hiscoreCnt = 0;
				}
				if (hiscoreCnt / 60 % 2 == 1)
				{
					spriteBatch.DrawString(Game1.font, "HI SCORE!", new Vector2(585f, 380f), Color.Yellow, 0f, Game1.font.MeasureString("") / 2f, new Vector2(1f, 1f), SpriteEffects.None, 0.1f);
				}
			}
			int timeBonusX = 110;
			int timeBonusY = 240;
			spriteBatch.Draw(timeBonusImg, new Vector2(timeBonusX + 120, timeBonusY + 10), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			// Writes the time bonus as an equation; with timePoint 4530 it reads "10000 - 4530 =
			// 5470".
			spriteBatch.DrawString(Game1.font, string.Concat(TIMEMIN, " - ", timePoint, " = ", TIMEMIN - timePoint), new Vector2(timeBonusX + 170, timeBonusY + 38), Color.White, 0f, Game1.font.MeasureString("") / 2f, new Vector2(1f, 1f), SpriteEffects.None, 0.1f);
			if (TIMER.timeSec <= 1000)
			{
				if (TIMER.timeSec >= 100)
				{
					spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(timeBonusX + 20, timeBonusY + 40), new Rectangle(35 * (TIMER.timeSec / 100), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
				}
				if (TIMER.timeSec >= 10)
				{
					spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(timeBonusX + 35, timeBonusY + 40), new Rectangle(35 * (TIMER.timeSec % 100 / 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
				}
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(timeBonusX + 50, timeBonusY + 40), new Rectangle(35 * (TIMER.timeSec % 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
				spriteBatch.DrawString(Game1.font, ".", new Vector2(timeBonusX + 66, timeBonusY + 38), Color.White, 0f, Game1.font.MeasureString("") / 2f, new Vector2(1.3f, 1.3f), SpriteEffects.None, 0.1f);
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(timeBonusX + 70, timeBonusY + 40), new Rectangle(35 * TIMER.timeSyousu, 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
			}
			spriteBatch.Draw(timeSpriteImg, new Vector2(timeBonusX + 88, timeBonusY + 40), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
			int coinBonusX = 530;
			int coinBonusY = 240;
			// Coin count digits, half scale, 15 px apart, with leading zeros skipped.
			if (timer.coin <= 1000)
			{
				if (timer.coin >= 100)
				{
					spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(coinBonusX + 40, coinBonusY + 38), new Rectangle(35 * (timer.coin / 100), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
				}
				if (timer.coin >= 10)
				{
					spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(coinBonusX + 55, coinBonusY + 38), new Rectangle(35 * (timer.coin % 100 / 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
				}
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(coinBonusX + 70, coinBonusY + 38), new Rectangle(35 * (timer.coin % 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
			}
			spriteBatch.Draw(coinMaiImg, new Vector2(coinBonusX + 88, coinBonusY + 40), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
			spriteBatch.Draw(coinBonusImg, new Vector2(coinBonusX + 120, coinBonusY + 10), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			// The 50 in this text is a literal, while coinPoint comes from COINMIN in ini, so the
			// two agree only while COINMIN is 50.
			spriteBatch.DrawString(Game1.font, timer.coin + "   ×   50  =  " + coinPoint, new Vector2(coinBonusX + 170, coinBonusY + 40), Color.White, 0f, Game1.font.MeasureString("") / 2f, new Vector2(1f, 1f), SpriteEffects.None, 0.1f);
			spriteBatch.Draw(PAUSE.pauseLine, new Vector2(coinBonusX + 88, coinBonusY + 40), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), SpriteEffects.None, 0f);
			// In this mode the slide stops at 0, not -20, and it moves only after the bonus parts
			// above, which do not use sride.
			if (sride > 0)
			{
				sride -= 30;
				if (sride < 0)
				{
					sride = 0;
				}
			}
			spriteBatch.DrawString(Game1.font, TIMEMIN - timePoint + " + " + coinPoint, new Vector2(450f, 375f), Color.White, 0f, Game1.font.MeasureString("") / 2f, new Vector2(1f, 1f), SpriteEffects.None, 0.1f);
			// The total uses five 35 px cells at x 395 to 535 with no decimal point; 6070 fills
			// the cells from 430 onward as 6, 0, 7, 0, followed by tenImg.
			if (coinMordScore >= 10000)
			{
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 395, 410f), new Rectangle(35 * (coinMordScore / 10000), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
			if (coinMordScore >= 1000)
			{
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 430, 410f), new Rectangle(35 * (coinMordScore % 10000 / 1000), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
			if (coinMordScore >= 100)
			{
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 465, 410f), new Rectangle(35 * (coinMordScore % 1000 / 100), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
			if (coinMordScore >= 10)
			{
				spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 500, 410f), new Rectangle(35 * (coinMordScore % 100 / 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			}
			spriteBatch.Draw(STAGENAME.stageNomImg, new Vector2(sride + 535, 410f), new Rectangle(35 * (coinMordScore % 10), 0, 35, 50), Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
			spriteBatch.Draw(tenImg, new Vector2(sride + 575, 415f), null, Color.White, 0f, new Vector2(0f, 0f), new Vector2(1f, 1f), SpriteEffects.None, 0f);
		}
	}
}
