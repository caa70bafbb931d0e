/*
 * Plays stage music as two instances that start together, the second being a layer whose volume
 * NextStage raises. stageLoad picks the pair by stage number, and until it has run the other
 * methods have nothing to act on. play starts both only when both are stopped, so calling it on
 * every frame does not restart the music.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Solronor
{
    class Bgm
    {
        /// <summary>
        /// Slot 1 is the layer; it starts silent for some groups and at full volume for others.
        /// </summary>
        public SoundEffect[] song = new SoundEffect[2];
        public SoundEffectInstance[] songData = new SoundEffectInstance[2];
        /// <summary>
        /// Replaces both instances with a fresh pair for nowStage without starting them.
        /// </summary>
        public void stageLoad(ContentManager Content, int nowStage)
        {

            // Stopping the old instances first prevents the previous group's music from continuing
            // under the new one; they are disposed, as new ones replace them below.
            if (songData[0] != null)
            {
                songData[0].Stop();
                songData[0].Dispose();
            }
            if (songData[1] != null)
            {
                songData[1].Stop();
                songData[1].Dispose();
            }

            // The stage groups are 0; 1 to 5; 6 to 9; 10 to 12; 13 to 15; and 16 to 20. Any other
            // number stays in group 0.
            int group = 0;
            if (nowStage == 0)
            {
                group = 0;
            }
            if (nowStage>=1 && nowStage<=5)
            {
                group = 1;
            }
            if (nowStage>=6 && nowStage<=9)
            {
                group = 2;
            }
            if (nowStage >= 10 && nowStage <= 12)
            {
                group = 3;
            }
            if (nowStage >= 13 && nowStage <= 15)
            {
                group = 4;
            }
            if (nowStage >= 16 && nowStage <= 20)
            {
                group = 5;
            }
            switch (group)
            {
                case 0:
                    {
                        song[0] = Content.Load<SoundEffect>("bgm0");
                        song[1] = Content.Load<SoundEffect>("bgm0");
                        songData[0] = song[0].CreateInstance();
                        songData[1] = song[1].CreateInstance();
                        songData[0].Volume = 1f;
                        // The second slot holds the same asset and stays silent, so only one copy
                        // is heard.
                        songData[1].Volume = 0f;
                        break;
                    }
                case 1:
                    {
                        song[0] = Content.Load<SoundEffect>("bgm1_1");
                        song[1] = Content.Load<SoundEffect>("bgm1_2");
                        songData[0] = song[0].CreateInstance();
                        songData[1] = song[1].CreateInstance();
                        songData[0].Volume = 1f;
                        songData[1].Volume = 0f;
                        break;
                    }
                case 2:
                    {
                        song[0] = Content.Load<SoundEffect>("bgm1_1");
                        song[1] = Content.Load<SoundEffect>("bgm1_2");
                        songData[0] = song[0].CreateInstance();
                        songData[1] = song[1].CreateInstance();
                        songData[0].Volume = 1f;
                        // This group uses the same assets as group 1, but the layer starts at full
                        // volume.
                        songData[1].Volume = 1f;
                        break;
                    }
                case 3:
                    {
                        song[0] = Content.Load<SoundEffect>("bgm2_1");
                        song[1] = Content.Load<SoundEffect>("bgm2_2");
                        songData[0] = song[0].CreateInstance();
                        songData[1] = song[1].CreateInstance();
                        songData[0].Volume = 1f;
                        songData[1].Volume = 0f;
                        break;
                    }
                case 4:
                    {
                        song[0] = Content.Load<SoundEffect>("bgm2_1");
                        song[1] = Content.Load<SoundEffect>("bgm2_2");
                        songData[0] = song[0].CreateInstance();
                        songData[1] = song[1].CreateInstance();
                        songData[0].Volume = 1f;
                        songData[1].Volume = 1f;
                        break;
                    }
                case 5:
                    {
                        song[0] = Content.Load<SoundEffect>("bgm3_1");
                        song[1] = Content.Load<SoundEffect>("bgm3_1");
                        songData[0] = song[0].CreateInstance();
                        songData[1] = song[1].CreateInstance();
                        songData[0].Volume = 1f;
                        songData[1].Volume = 0f;
                        break;
                    }
                case 1000:
                    {
                        song[0] = Content.Load<SoundEffect>("bgm1_1");
                        song[1] = Content.Load<SoundEffect>("bgm1_2");
                        songData[0] = song[0].CreateInstance();
                        songData[1] = song[1].CreateInstance();
                        songData[1].Volume =1f;
                        break;
                    }

            }          
        }

        /// <summary>
        /// Each of these methods checks both slots for null, since neither exists before the first
        /// stageLoad.
        /// </summary>
        public void pause()
        {
            if (songData[0] != null)
            {
                songData[0].Pause();
            }
            if (songData[1] != null)
            {
                songData[1].Pause();
            }
        }

        public void pausePlay()
        {           
            if (songData[0] != null)
            {
                songData[0].Play();
            }
            if (songData[1] != null)
            {
                songData[1].Play();
            }
            
        }
        public void stop()
        {
            
            if (songData[0] != null)
            {
                songData[0].Stop();
            }
            if (songData[1] != null)
            {
                songData[1].Stop();
            }
        }
        public void play()
        {
           
            if (songData[0] == null)
            {
                return;
            }
            // Both instances start in the same call so the layer stays in time with the base
            // track. The check relies on stageLoad setting both slots together.
            if (songData[0].State == SoundState.Stopped && songData[1].State == SoundState.Stopped)
            {
                songData[0].Play();
                songData[1].Play();
            }
        }
    }
}
